// Stand-in for DevExpress.Utils.Drawing, DevExpress.Skins painters and editor view infos (not
// served): the objects custom-draw handlers receive; drawing goes to System.Drawing.Graphics.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; }
    }

    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public GraphicsCache Cache { get; set; }
    }

    public class StyleObjectInfoArgs : ObjectInfoArgs
    {
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
    }

    /// <summary>Draws an info object: a filled rectangle in its appearance colour.</summary>
    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e)
        {
            var g = e?.Cache?.Graphics;
            var app = (e as StyleObjectInfoArgs)?.Appearance;
            if (g == null || app == null || app.BackColor.IsEmpty) return;
            using (var b = new SolidBrush(app.BackColor)) g.FillRectangle(b, e.Bounds);
        }

        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e)
        {
            if (e == null || painter == null) return;
            e.Cache = cache;
            painter.DrawObject(e);
        }
    }

    public class DrawElementInfo
    {
        public DrawElementInfo(ObjectPainter painter, ObjectInfoArgs info) { ElementPainter = painter; ElementInfo = info; }
        public ObjectPainter ElementPainter { get; }
        public ObjectInfoArgs ElementInfo { get; }
        public bool Visible { get; set; } = true;
    }
}

namespace DevExpress.Utils
{
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons b, int clicks, int x, int y, int delta) : base(b, clicks, x, y, delta) { }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.Skins
{
    using DevExpress.Utils.Drawing;

    public class SkinElement
    {
        public SkinElement(string name) { Name = name; }
        public string Name { get; }
    }

    public class Skin
    {
        public SkinElement this[string name] => new SkinElement(name);
    }

    public static class CommonSkins
    {
        public const string SkinHighlightedItem = "HighlightedItem";
        /// <summary>
        /// The look-and-feel argument is ignored and a new Skin is made on each call, whereas
        /// DevExpress returns the skin of the given look and feel.
        /// </summary>
        public static Skin GetSkin(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) => new Skin();
    }

    public class SkinElementInfo : StyleObjectInfoArgs
    {
        public SkinElementInfo(SkinElement element, Rectangle bounds) { Element = element; Bounds = bounds; }
        public SkinElement Element { get; }
    }

    public class SkinElementPainter : ObjectPainter
    {
        /// <summary>
        /// This painter only fills the bounds with the appearance back colour, as ObjectPainter
        /// does; it paints no skin image, unlike DevExpress.
        /// </summary>
        public static SkinElementPainter Default { get; } = new SkinElementPainter();
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors.Controls;

    public class EditorButtonObjectInfoArgs : StyleObjectInfoArgs
    {
        public EditorButtonObjectInfoArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public class BaseEditPainter : ObjectPainter { }
    public class ButtonEditPainter : BaseEditPainter { }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    using DevExpress.XtraEditors.Drawing;

    public class BaseEditViewInfo
    {
        public Rectangle Bounds { get; set; }
    }

    /// <summary>Where the buttons of a ButtonEdit are: read from the stand-in's button controls.</summary>
    public class ButtonEditViewInfo : BaseEditViewInfo
    {
        public List<EditorButtonObjectInfoArgs> RightButtons { get; } = new List<EditorButtonObjectInfoArgs>();
        public List<EditorButtonObjectInfoArgs> LeftButtons { get; } = new List<EditorButtonObjectInfoArgs>();
    }

    public class ComboBoxViewInfo : ButtonEditViewInfo { }
}
