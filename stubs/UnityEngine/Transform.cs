// Stand-in of Unity's Transform: parent and ordered children, local values, world values composed from the parents.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class Transform : Component, IEnumerable
	{
		internal Transform parentField;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		internal Transform() { }

		public Transform parent { get { return parentField; } set { SetParent(value, true); } }

		public Transform root { get { Transform r = this; while (r.parentField != null) r = r.parentField; return r; } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		/// <summary>
		/// Walks a copy of the child list, so children reparented during a foreach are all still
		/// visited; Unity's enumerator reads the live list by index and can skip them.
		/// </summary>
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public void SetParent(Transform newParent) { SetParent(newParent, true); }

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			bool was = gameObject.activeInHierarchy;
			if (parentField != null) parentField.children.Remove(this);
			parentField = newParent;
			if (newParent != null) newParent.children.Add(this);
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = newParent == null ? new Vector3(1, 1, 1) : newParent.lossyScale;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			if (was != gameObject.activeInHierarchy) Engine.ActivationChanged(gameObject, !was);
		}

		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }

		public Transform Find(string path)
		{
			Transform cur = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in cur.children)
					if (c.name == part) { next = c; break; }
				if (next == null) return null;
				cur = next;
			}
			return cur;
		}

		public Transform FindChild(string path) { return Find(path); }

		/// <summary>
		/// A root has no sibling order here: GetSiblingIndex gives 0 and the setters do nothing,
		/// unlike Unity, which orders roots among the scene's root objects.
		/// </summary>
		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public void SetAsLastSibling() { if (parentField != null) SetSiblingIndex(parentField.children.Count - 1); }
		public int GetSiblingIndex() { return parentField == null ? 0 : parentField.children.IndexOf(this); }

		public void SetSiblingIndex(int index)
		{
			if (parentField == null) return;
			parentField.children.Remove(this);
			parentField.children.Insert(index, this);
		}

		/// <summary>
		/// The product of local scales up the chain, ignoring rotation; Unity derives lossyScale
		/// from the world matrix, so results differ under a rotated, non-uniformly scaled chain.
		/// </summary>
		public Vector3 lossyScale
		{
			get
			{
				if (parentField == null) return localScale;
				Vector3 p = parentField.lossyScale;
				return new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			}
		}

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			return position + rotation * new Vector3(p.x * s.x, p.y * s.y, p.z * s.z);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			Vector3 v = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
		}

		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public Vector3 position
		{
			get { return parentField == null ? localPosition : parentField.TransformPoint(localPosition); }
			set { localPosition = parentField == null ? value : parentField.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentField == null ? localRotation : parentField.rotation * localRotation; }
			set { localRotation = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }
		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }
		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + (relativeTo == Space.Self ? rotation * translation : translation);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) { Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self); }
		public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }

		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulers);
			if (relativeTo == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}
	}
}
