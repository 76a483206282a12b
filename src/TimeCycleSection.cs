/*
 * Holds one named section of a time-cycle file as a growable array of TimeCycleData. The array
 * always ends in one empty slot: each add fills the last slot and then grows the array by one, so
 * after n adds Length is n + 1. Every loop therefore stops at Length - 1.
 */
namespace TimeCycle
{
   public class TimeCycleSection
   {
      // Private data members
      TimeCycleData[] sectionData = new TimeCycleData[1];
      string sectionName = "";   

      // Public methods
      public void addNewTCData(TimeCycleData newData)
      {
         sectionData[sectionData.Length - 1] = newData;
         sectionData = this.resizeTCDataArray(sectionData);
      }

      // Private methods
      private TimeCycleData[] resizeTCDataArray(TimeCycleData[] originalArray)
      {

         // Each add copies the whole array, so building n entries copies about n²/2 references.
         TimeCycleData[] newArray = new TimeCycleData[originalArray.Length + 1];

         for (int ii = 0; ii < originalArray.Length; ii++)
            newArray[ii] = originalArray[ii];

         return newArray;
      }

      public void setGameType(int gameType)
      {
         for (int ii = 0; ii < sectionData.Length-1; ii++)
         {
           sectionData[ii].setGameType(gameType);
         }
      }

      // Property accessors
      public string SectionName
      {
         get { return sectionName; }
         set { sectionName = value; }
      }

      public string getSaveLine()
      {
         // Reads entry 0 unconditionally, so at least one entry must have been added; each entry's
         // line ends with CRLF.
         string fileText = sectionData[0].getSaveLine() + "\r\n";
         for (int ii = 1; ii < sectionData.Length - 1; ii++)
            fileText = fileText + sectionData[ii].getSaveLine() + "\r\n";
         return fileText;
      }

      public TimeCycleData[] SectionData
      {
         get { return sectionData; }
         set { sectionData = value; }
      }
   }
}
