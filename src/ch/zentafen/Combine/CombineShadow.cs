/*
 * Holds a parent, the original objects and a mesh asset path, and on request passes that path to a
 * shared static callback.
 */
using System;
using UnityEngine;

namespace ch.zentafen.Combine
{
    [ExecuteInEditMode]
    public class CombineShadow : MonoBehaviour
    {
        public static Action<string> OnDelete;

        public GameObject Parent;
        public GameObject[] Originals;
        public string MeshAssetPath;

        public void OnDestroy()
        {
        }

        void Start()
        {
        }

        void Update()
        {
        }

        void OnDrawGizmos()
        {
        }

        public void CallOnDelete()
        {
            // Runs only in the editor outside play mode; otherwise nothing is raised.
            if (Application.isEditor && !Application.isPlaying)
            {
                if (OnDelete != null)
                {
                    OnDelete(MeshAssetPath);
                }
            }
        }
    }
}
