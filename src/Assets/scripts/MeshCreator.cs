/*
 * Builds a textured square at start-up. Four corners at z = -1, each 2 units wide, form two
 * triangles. UVs stretch the whole texture over the square, and a new Standard-shader material
 * carries m_texture. The object needs both a MeshFilter and a MeshRenderer.
 */
using UnityEngine;

public class MeshCreator : MonoBehaviour
{
    [SerializeField]
    private Texture m_texture;
    private void Start()
    {
        Vector3[] vertices = new Vector3[]
        {
            new Vector3(-1, 1, -1),
            new Vector3(1, 1, -1),
            new Vector3(1, -1, -1),
            new Vector3(-1, -1, -1)
        };
        // Both triangles wind clockwise when viewed from negative z, so that side is the visible
        // front face.
        int[] triangles = new int[]
        {
            0, 1, 2,
            0, 2, 3
        };
        Mesh mesh = new Mesh();
        // The UVs follow the vertex order: the top-left corner gets (0,1) and the bottom-right
        // gets (1,0), so the texture is upright.
        Vector2[] uv = new Vector2[]
        {
            new Vector2(0f, 1f),
            new Vector2(1f, 1f),
            new Vector2(1f, 0f),
            new Vector2(0f, 0f)
        };
        mesh.vertices = vertices;
        mesh.triangles = triangles;
        mesh.uv = uv;
        // Runs after vertices and triangles are set. Bounds drive culling and normals drive
        // lighting.
        mesh.RecalculateBounds();
        mesh.RecalculateNormals();
        GetComponent<MeshFilter>().mesh = mesh;

        Material mat = new Material(Shader.Find("Standard"));
        mat.SetTexture("_MainTex", m_texture);
        GetComponent<MeshRenderer>().material = mat;
    }
}
