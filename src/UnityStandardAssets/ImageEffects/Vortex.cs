/*
 * Passes each rendered frame, with the angle, center and radius settings, to
 * ImageEffects.RenderDistortion, which draws it through the base class material.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects {
   [ExecuteInEditMode]
      [AddComponentMenu("Image Effects/Displacement/Vortex")]
   public class Vortex : ImageEffectBase {
      public Vector2 radius = new Vector2(0.4f, 0.4f);
      public float angle = 50.0f;
      public Vector2 center = new Vector2(0.5f, 0.5f);

      void OnRenderImage (RenderTexture source, RenderTexture destination) {
         ImageEffects.RenderDistortion (material, source,destination, angle, center, radius);
      }
   }
}
