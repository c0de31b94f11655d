/*
 * Transform and appearance properties shared by display elements: position as separate x/y or as a
 * Vector2, rotation, uniform or per-axis scale, size, name, visibility and alpha.
 */
using UnityEngine;

namespace Slingshot.Display {

    public interface IDisplayable {
        float x { get; set; }
        float y { get; set; }
        Vector2 position { get; set; }
        float rotation { get; set; }
        float scale { get; set; }
        float scaleX { get; set; }
        float scaleY { get; set; }
        float width { get; set; }
        float height { get; set; }
        string name { get; set; }
        bool visible { get; set; }
        float alpha { get; set; }
    }

}
