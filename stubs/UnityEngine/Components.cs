// Stand-in for the Unity engine's physics, audio, mesh and material pieces that the scripts use: they hold their values, nothing is simulated or rendered.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component { }

	public class Rigidbody : Component
	{
		public float mass = 1;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float minDistance = 1;
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1);
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];

		public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
		{
			vertices = combine.SelectMany(c => c.mesh.vertices.Select(v => useMatrices ? c.transform.MultiplyPoint3x4(v) : v)).ToArray();
		}
	}

	public struct CombineInstance
	{
		public Mesh mesh;
		public Matrix4x4 transform;
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		/// <summary>
		/// Unity copies the shared mesh on first access, whereas this stub hands back the shared
		/// mesh itself.
		/// </summary>
		public Mesh mesh { get { return sharedMesh ?? (sharedMesh = new Mesh()); } }
	}

	public class Renderer : Component
	{
		public Material[] sharedMaterials = new Material[0];
		public Material sharedMaterial { get { return sharedMaterials.FirstOrDefault(); } }
		/// <summary>
		/// Unity's getter instantiates a material copy, whereas this stub returns the shared one.
		/// </summary>
		public Material material { get { return sharedMaterial; } set { sharedMaterials = new[] { value }; } }
	}

	public class MeshRenderer : Renderer { }

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}
}
