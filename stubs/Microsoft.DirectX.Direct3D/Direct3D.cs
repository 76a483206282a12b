// Stand-in for Managed DirectX's Microsoft.DirectX.Direct3D, a renderer that can't be had here.
// It holds only what SkyDome and its host call. It draws nothing: a Mesh keeps the vertex and index
// data it is handed and gives them back from its Lock calls, so a caller can read what was built.
// Like a real mesh, it takes no more indices than its faces hold and can't be drawn while locked.
using System;

namespace Microsoft.DirectX.Direct3D
{
   public class Device
   {
   }

   public enum MeshFlags
   {
      DoNotClip = 1
   }

   [Flags]
   public enum VertexFormats
   {
      Position = 1,
      Diffuse = 2
   }

   public enum LockFlags
   {
      None = 0
   }

   public class CustomVertex
   {
      public struct PositionColored
      {
         public float X;
         public float Y;
         public float Z;
         public int Color;

         public PositionColored(float x, float y, float z, int color)
         {
            X = x;
            Y = y;
            Z = z;
            Color = color;
         }
      }
   }

   public class Mesh : IDisposable
   {
      Array vertexData;
      Array indexData;
      int numIndices;
      int locks;

      /// <summary>
      /// Only the face count is kept and the other arguments are ignored, whereas Direct3D sizes
      /// the vertex buffer from numVertices.
      /// </summary>
      public Mesh(int numFaces, int numVertices, MeshFlags options, VertexFormats vertexFormat, Device device)
      {
         numIndices = numFaces * 3;
      }

      public void SetVertexBufferData(object data, LockFlags flags)
      {
         vertexData = (Array)((Array)data).Clone();
      }

      public void SetIndexBufferData(object data, LockFlags flags)
      {
         if (((Array)data).Length > numIndices)
            throw new ArgumentException("More indices than the mesh's faces hold");
         indexData = (Array)((Array)data).Clone();
      }

      public Array LockVertexBuffer(LockFlags flags)
      {
         locks++;
         return vertexData;
      }

      public Array LockIndexBuffer(LockFlags flags)
      {
         locks++;
         return indexData;
      }

      public void UnlockVertexBuffer()
      {
         locks--;
      }

      public void UnlockIndexBuffer()
      {
         locks--;
      }

      public void DrawSubset(int attributeId)
      {
         if (locks != 0)
            throw new InvalidOperationException("Mesh drawn while locked");
      }

      public void Dispose()
      {
         vertexData = null;
         indexData = null;
      }
   }
}
