/*
 * A view that only carries a settable symbol id string.
 */
using Slingshot.Assets;
using Slingshot.Core;
using UnityEngine.UI;
using Slingshot.Display;
using UnityEngine;

namespace Slingshot.Game
{
    public class ISymbolView : View
    {
        public string symbolId { get; set; }
    }
}
