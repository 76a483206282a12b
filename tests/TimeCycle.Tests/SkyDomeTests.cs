/*
 * Loads a 74-vertex dome and a three-entry index file under a decimal-comma culture, then checks
 * that setColors, multiplyDomeSize and divideDomeSize reach the mesh's vertex data.
 */
using System.Linq;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace TimeCycle.Tests
{
   public class SkyDomeTests
   {
      [Fact]
      public void ColorsAndSizeReachTheDomeMesh()
      {
         // For ii = 73 the line is "73,146.5,-73", so the fields are split on commas and the ".5"
         // must still parse as a fraction.
         string dome = TestFiles.Write(Enumerable.Range(0, 74).Select(ii => ii + "," + (ii * 2) + ".5," + (-ii)).ToArray());
         string index = TestFiles.Write("0", "1", "73");
         SkyDome sky = null;
         TestFiles.InCommaCulture(() => sky = new SkyDome(dome, index, new Device()));
         new SkyDome(dome, index, new Device()).Dispose();

         sky.setColors(0x0000FF, 0x00FF00);
         // DrawSubset throws while the mesh is locked, so this checks that setColors leaves both
         // buffers unlocked.
         sky.DomeModel.DrawSubset(0);
         CustomVertex.PositionColored[] verts = (CustomVertex.PositionColored[])sky.DomeModel.LockVertexBuffer(LockFlags.None);
         // The first 59 vertices get the first colour and the remaining 15 get the second.
         Assert.All(verts.Take(59), v => Assert.Equal(0x0000FF, v.Color));
         Assert.All(verts.Skip(59), v => Assert.Equal(0x00FF00, v.Color));
         Assert.Equal(new short[] { 0, 1, 73 }, ((short[])sky.DomeModel.LockIndexBuffer(LockFlags.None)).Take(3));

         sky.multiplyDomeSize(4);
         sky.divideDomeSize(2);
         verts = (CustomVertex.PositionColored[])sky.DomeModel.LockVertexBuffer(LockFlags.None);
         // Vertex 73 is scaled ×4 then ÷2, a net ×2: (73, 146.5, -73) becomes (146, 293, -146).
         Assert.Equal(new[] { 146f, 293f, -146f }, new[] { verts[73].X, verts[73].Y, verts[73].Z });
      }
   }
}
