/*
 * Shared contract for time-cycle implementations: loading and saving by file name, choosing a game
 * type, a changes flag and a section array.
 */
using System;

namespace TimeCycle
{
    public interface TimeCycleFile
    {
        void loadFile(string fileName);
        void saveFile(string fileName);
        void setGameType(int gameType);
        Boolean FileChanges { get; set; }
        TimeCycleSection[] TimeSections { get; set; }
    }
}
