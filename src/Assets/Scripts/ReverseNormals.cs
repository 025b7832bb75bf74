/*
 * At startup, turns a mesh inside out so its surface can be seen from within. It negates every
 * normal, reverses the winding of each triangle, and mirrors the main texture horizontally with an
 * x scale of -1.
 */
using UnityEngine;

//对mesh的法线进行反向操作
[RequireComponent(typeof(MeshFilter))]
public class ReverseNormals : MonoBehaviour {
    void Start () {
    
        MeshFilter filter = GetComponent(typeof(MeshFilter)) as MeshFilter;
        if (filter != null) {
            // Reading filter.mesh gives this object its own copy of the mesh, so other objects
            // that share the mesh asset are not changed.
            Mesh mesh = filter.mesh;

            //使mesh上的所有法线都取反向
            Vector3[] normals = mesh.normals;
            for (int i=0;i<normals.Length;i++)
                normals[i] = -normals[i];
            mesh.normals = normals;

            for (int m=0;m<mesh.subMeshCount;m++) {
                int[] triangles = mesh.GetTriangles(m);
                // Swapping the first two indices turns triangle (a,b,c) into (b,a,c). This
                // reverses its winding, so backface culling now shows the inner side.
                for (int i=0;i<triangles.Length;i+=3) {
                    int temp = triangles[i + 0];
                    triangles[i + 0] = triangles[i + 1];
                    triangles[i + 1] = temp;
                }
                mesh.SetTriangles(triangles, m);
            }
        }

        GetComponent<MeshRenderer>().material.SetTextureScale("_MainTex", new Vector2(-1, 1));  //将贴图水平翻转
         
    }
}
