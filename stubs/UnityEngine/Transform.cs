// Stands in for the Unity engine: positions and the object tree.
namespace UnityEngine {
	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position {
			// The parents' rotation and scale are ignored here, while Unity applies both.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform parent => gameObject.up?.transform;

		public int childCount => gameObject.kids.Count;

		public void SetParent(Transform p) {
			Vector3 w = position;
			GameObject g = gameObject;
			g.up?.kids.Remove(g);
			g.up = p?.gameObject;
			p?.gameObject.kids.Add(g);
			position = w;
		}

		public Transform GetChild(int index) {
			return gameObject.kids[index].transform;
		}

		public Transform FindChild(string n) {
			foreach (GameObject k in gameObject.kids) {
				if (k.name == n) {
					return k.transform;
				}
			}
			return null;
		}
	}

	public class RectTransform : Transform {
	}
}
