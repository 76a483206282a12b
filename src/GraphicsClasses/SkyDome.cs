/*
 * Builds a Direct3D sky-dome mesh from a vertex file of comma-separated positions and an index
 * file with one index per line. The constructor only fills the fixed-size arrays. resetMesh
 * creates the mesh after every colour or scale change, so DomeModel stays null until setColors,
 * multiplyDomeSize or divideDomeSize has run.
 */
using System;
using System.IO;
using System.Globalization;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
namespace TimeCycle
{
   public class SkyDome: IDisposable
   {
      Mesh domeMesh;
      Device device;

      /// <summary>
      /// Fixed capacity: the vertex file may hold at most 74 lines and the index file at most 336,
      /// or loading throws IndexOutOfRangeException.
      /// </summary>
      CustomVertex.PositionColored[] verts = new CustomVertex.PositionColored[74];
      short[] indices = new short[336];

      public SkyDome(string domeFile, string ifile, Device device)
      {
         this.device = device;
         this.loadFile(domeFile, ifile);
      }

      private void loadFile(string theFile, string ifile)
      {
         StreamReader sr = new StreamReader(theFile);
         String line;
         String[] vertex;

         int currentLine = 0;

         while (sr.Peek() != -1)
         {
            line = sr.ReadLine();
            vertex = line.Split(',');

            // Parsing uses the invariant culture so '.' is the decimal point on every locale;
            // colour stays 0 until setColors.
            verts[currentLine] = new CustomVertex.PositionColored(
                                 Convert.ToSingle(vertex[0], CultureInfo.InvariantCulture),
                                 Convert.ToSingle(vertex[1], CultureInfo.InvariantCulture),
                                 Convert.ToSingle(vertex[2], CultureInfo.InvariantCulture),
                                 0);

            currentLine++;
         }
         sr.Close();
         currentLine = 0;
         sr = new StreamReader(ifile);
         while (sr.Peek() != -1)
         {
            line = sr.ReadLine();

            indices[currentLine] = Convert.ToInt16(line);
            currentLine++;
         }

         sr.Close();

      }

      private void resetMesh()
      {
         if (domeMesh != null)
            domeMesh.Dispose();

         // 112 faces is 336 indices divided by 3 per triangle.
         domeMesh = new Mesh(112, verts.Length, MeshFlags.DoNotClip, VertexFormats.Position | VertexFormats.Diffuse, device);

         domeMesh.SetVertexBufferData(verts, LockFlags.None);
         domeMesh.SetIndexBufferData(indices, LockFlags.None);
         domeMesh.LockVertexBuffer(LockFlags.None);
         domeMesh.LockIndexBuffer(LockFlags.None);
         domeMesh.UnlockVertexBuffer();
         domeMesh.UnlockIndexBuffer();
      }

      public void setColors(int topColor, int bottomColor)
      {
         int ii = 0;
         // Vertices 0 to 58 get the top colour, and the fifteen vertices 59 to 73 get the bottom
         // colour.
         for (ii = 0; ii < 59; ii++)
         {
            verts[ii].Color = topColor;
         }

         for (ii = 59; ii < verts.Length; ii++)
         {
            verts[ii].Color = bottomColor;
         }
         resetMesh();
      }

      public void multiplyDomeSize(float multiplyAmmount)
      {

         // Scaling changes the stored positions, so calls compound: multiplying by 2 twice gives
         // four times the loaded size.
         for (int ii = 0; ii < verts.Length; ii++)
         {
            verts[ii].X *= multiplyAmmount;
            verts[ii].Y *= multiplyAmmount;
            verts[ii].Z *= multiplyAmmount;
         }
         this.resetMesh();
      }

      public void divideDomeSize(float divAmmount)
      {

         for (int ii = 0; ii < verts.Length; ii++)
         {
            verts[ii].X /= divAmmount;
            verts[ii].Y /= divAmmount;
            verts[ii].Z /= divAmmount;
         }
         this.resetMesh();
      }

      public void Dispose()
      {
         if (domeMesh != null)
            domeMesh.Dispose();
         // After Dispose the vertex array is null, so a later colour or scale call throws
         // NullReferenceException.
         verts = null;
      }

      #region Accessors
      public Mesh DomeModel
      {
         get { return domeMesh; }
      }
      #endregion
 
   }
}
