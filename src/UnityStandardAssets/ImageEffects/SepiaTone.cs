/*
 * Copies each rendered camera frame to the destination through the material provided by
 * ImageEffectBase, in edit mode too.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects {
   [ExecuteInEditMode]
   [AddComponentMenu("Image Effects/Color Adjustments/Sepia Tone")]
   public class SepiaTone : ImageEffectBase {
        void OnRenderImage (RenderTexture source, RenderTexture destination) {
              Graphics.Blit (source, destination, material);
        }
    }
}
