// Stand-in for the engine's Transform: the parent and children of an object and its placement.
// Positions compose by translation only; rotation turns forward and is kept, not composed.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.FromToRotation(Vector3.forward, value); }
		}

		public Matrix4x4 worldToLocalMatrix { get { return Matrix4x4.Translate(Vector3.zero - position); } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public IEnumerator GetEnumerator()
		{
			return new List<Transform>(children).GetEnumerator();
		}

		// This transform and all below it, depth first.
		internal IEnumerable<Transform> Hierarchy()
		{
			yield return this;
			foreach (Transform child in new List<Transform>(children))
				foreach (Transform t in child.Hierarchy())
					yield return t;
		}
	}
}
