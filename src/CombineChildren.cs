/*
 * Merges child meshes at start so that each material is drawn from a single combined mesh. A first
 * pass collects every non-null material found on child MeshRenderers as a dictionary key. A second
 * pass gathers each single-material child mesh together with its transform into this object's
 * local space, and removes that child's renderer. A final pass creates one new child object per
 * material that holds the merged mesh.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("Mesh/Combine Children")]
public class CombineChildren : MonoBehaviour {
    void Start() {
        // Multiplying this inverse by a child's local-to-world matrix gives that child's placement
        // relative to this object.
        Matrix4x4 myTransform = transform.worldToLocalMatrix;
        Dictionary<Material, List<CombineInstance>> materialToMesh = new Dictionary<Material, List<CombineInstance>>();

        MeshRenderer[] meshRenderers = GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer meshRenderer in meshRenderers) {
            Material[] sharedMaterials = meshRenderer.sharedMaterials;
            foreach (Material sharedMaterial in sharedMaterials) {
                if (sharedMaterial != null && !materialToMesh.ContainsKey(sharedMaterial))
                    materialToMesh.Add(sharedMaterial, new List<CombineInstance>());
            }
        }

        MeshFilter[] meshFilters = GetComponentsInChildren<MeshFilter>();
        foreach (MeshFilter mf in meshFilters) {
            if (mf.sharedMesh == null)
                continue;

            var r = mf.GetComponent<Renderer>();
            if (r.sharedMaterial == null)
                continue;
            
            if (r.sharedMaterials.Length > 1)
                continue; // Multiple materials not yet supported

            var ci = new CombineInstance();
            ci.mesh = mf.sharedMesh;
            // Vertices are stored in this object's local space, because the combined object sits
            // at an identity local transform under it.
            ci.transform = myTransform * mf.transform.localToWorldMatrix;

            // The key already exists because the first pass registered every non-null shared
            // material.
            materialToMesh[r.sharedMaterial].Add(ci);

            // Only the renderer is removed, so the original mesh stops drawing while its
            // MeshFilter stays.
            Destroy(r);
        }

        foreach (Material m in materialToMesh.Keys) {
            var go = new GameObject("Combined mesh");
            go.transform.parent = transform;
            // Identity placement keeps the merged vertices at the positions the children had.
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
            go.AddComponent<MeshFilter>();
            // The first flag merges everything into one submesh; the second applies each
            // instance's transform.
            go.GetComponent<MeshFilter>().mesh.CombineMeshes(materialToMesh[m].ToArray(), true, true);
            go.AddComponent<MeshRenderer>();
            go.GetComponent<Renderer>().material = m;
        }
    }

}
