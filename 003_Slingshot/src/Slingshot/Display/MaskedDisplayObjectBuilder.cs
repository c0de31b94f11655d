/*
 * Builds no content for a clip-rect child: the build completes at once and the
 * MaskedDisplayElement on the GameObject receives the description, which the container builder
 * later uses to make its container a mask.
 */
using UnityEngine;
using System;
using Slingshot.Assets;

namespace Slingshot.Display {
    public class MaskedDisplayObjectBuilder : DisplayObjectBuilderBase {

        public MaskedDisplayObjectBuilder(IDisplayElementDescription description, IDisplayObjectBuilderFactory displayObjectBuilderFactory, string instanceName = null) : base(description, instanceName) {

        }

        protected override void buildDisplayObject() {
            dispatchSuccess();
        }

        protected override IDisplayElement wrapDisplayObjectInElement() {

			MaskedDisplayElement displayElement = displayObject.GetComponent<MaskedDisplayElement>();

            displayElement.setDescription(description);

            return displayElement;
        }

		public override Type displayElementType {
			get {
				return typeof(MaskedDisplayElement);
			}
		}
    }
}
