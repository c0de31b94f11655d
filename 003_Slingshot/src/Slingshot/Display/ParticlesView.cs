/*
 * Shows a render texture through a RawImage on a container view, drawing it with a material loaded
 * from Resources. setup forwards to setupParticlesView and then loads the material, and
 * setupTexture hands that material to the image, so setup must come before setupTexture.
 * Initialization adds a CanvasGroup that lets raycasts pass through and removes any RawImage.
 * Until setupTexture runs again, the alpha setter has no image to change.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Slingshot.Display
{
    public class ParticlesView : ContainerView
    {
        private RawImage _rawImage;
        private Material _material;

        public override void setup (string name = null, bool isInteractive = false)
        {
            setupParticlesView (name, 1.0f);
            // Loaded after the base setup; setupTexture assigns this material to the image.
            _material = Resources.Load<Material> ("Materials/Generic");
        }

        public virtual void setupParticlesView (string name = null, float alpha_ = 1.0f)
        {
            // Call super.setup to initialize stuff that we don't want to repeat in ScreenLayer
            base.setup (name, false);

            // When this runs before setupTexture, no RawImage exists yet and the alpha setter
            // leaves nothing changed.
            alpha = alpha_;
        }

        protected override void onInitialize ()
        {
            base.onInitialize ();

            // Particles can't block input
            var canvasGroup = ((Component)element).GetComponent<CanvasGroup> ();
            // Reuses a CanvasGroup already on the element instead of adding a second one.
            if (canvasGroup == null)
                canvasGroup = element.addComponent<CanvasGroup> ();

            canvasGroup.blocksRaycasts = false;
            hideParticle ();
        }

        public void setupTexture (RenderTexture _texture)
        {
            // A new RawImage is added on each call; hideParticle destroys the one held in the
            // field.
            _rawImage = element.addComponent<RawImage> ();
            _rawImage.enabled = true;
            _rawImage.texture = _texture;  
            _rawImage.material = _material;
            _rawImage.material.mainTexture = _texture;
            // These shader properties select blend factors One and OneMinusSrcColor, so a source
            // of 0.5 over a background of 0.4 gives 0.5 + 0.4 × 0.5 = 0.7, and black texels leave
            // the background unchanged.
            _rawImage.material.SetInt ("_SrcBlendMode", (int)BlendMode.One);
            _rawImage.material.SetInt ("_DstBlendMode", (int)BlendMode.OneMinusSrcColor);
        }

        public void hideParticle ()
        {
            // Clearing the field as well makes the alpha setter a no-op until setupTexture creates
            // a new image.
            Object.Destroy (_rawImage);
            _rawImage = null; 
        }


        public float alpha {
            set {
                var rawImage = _rawImage;
                if (rawImage != null) { 
                    var currentColor = rawImage.color;
                    // Keeps the current RGB and replaces only alpha; the property has no getter.
                    var newColor = new Color (currentColor.r, currentColor.g, currentColor.b, value);
                    rawImage.color = newColor;
                }
            }
        }
    }
}
