// Stand-in for Unity's Camera, Material, Shader, Texture, Mesh, MeshFilter, MeshRenderer and TextMesh.
// There is no renderer: each holds what the scripts give it, for the example to show.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Component
    {
        public bool orthographic;
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader in this stub, unlike Unity, which gives null for a shader it
        /// cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Shader shader { get; }

        public void SetTexture(string name, Texture value)
        {
            textures[name] = value;
        }

        public Texture GetTexture(string name)
        {
            return textures.GetValueOrDefault(name);
        }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices;
        public int[] triangles;
        public Vector2[] uv;

        public void RecalculateBounds()
        {
        }

        public void RecalculateNormals()
        {
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }
}
