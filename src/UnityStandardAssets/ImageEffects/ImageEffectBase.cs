using UnityEngine;

namespace UnityStandardAssets.ImageEffects {
	/// <summary>
	/// The base of the image effects: the material they draw through, made once from the shader.
	/// </summary>
	public class ImageEffectBase : MonoBehaviour {
		public Shader shader;
		Material effectMaterial;

		protected Material material {
			get {
				if (effectMaterial == null) effectMaterial = new Material (shader);
				return effectMaterial;
			}
		}
	}
}
