/*
 * Turns drawing calls shaped like System.Drawing.Graphics methods into an XML document written
 * through an XmlTextWriter, reading pen, brush, font, transform and fill settings from inherited
 * ChartParameters members. Open writes the document start and root element, each Draw or Fill call
 * writes one or more elements, and Close writes a script block, ends whatever is still open and
 * closes the writer, so every drawing call must come between Open and Close. Most shapes are
 * wrapped by BeginShape and EndShape in a group that carries fill, outline, clip and smoothing
 * attributes, while WriteTransform keeps at most one transform group open and replaces it only
 * when the Transform matrix differs from the last one written. Gradients and clip areas are
 * written inline as definition elements with numbered ids that later shape groups reference.
 * BeginSvgSelection and EndSvgSelection wrap output in a selection element and attach an optional
 * title child to each shape and text element written in between.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Xml;
using System.IO;
using System.Text;


namespace Dundas.Gauges.Wizard
{

    /// <summary>
    /// Stateful writer: the fields below track open elements and counters for a single document, so
    /// one instance serves one Open-to-Close sequence. Drawing settings such as Transform,
    /// PenColor, BrushColor, Font, StringFormat and FillType are inherited members read at the
    /// moment each call writes its element, so they must be set before the call, not after.
    /// </summary>
    internal class SvgRendering : ChartParameters
    {
        #region Fields

        /// <summary>
        /// The writer handed to Open; while it is null, CheckOpen throws InvalidOperationException.
        /// Close closes it, so nothing can be written through it afterwards.
        /// </summary>
        internal XmlTextWriter xmlWriter;
        /// <summary>
        /// Counter behind gradient ids; CreateGradient increments it before building each id, so
        /// the first id ends in 1 and no two gradients in a document share an id.
        /// </summary>
        private int gradientCount = 0;
        /// <summary>
        /// Counter behind clip ids; SetClip increments it and BeginShape references the current
        /// value, so shapes always point at the most recent clip written.
        /// </summary>
        private int clipCount = 0;
        /// <summary>
        /// True while BeginSvgSelection has an element open that EndSvgSelection must end.
        /// </summary>
        private bool selectionOpen = false;
        /// <summary>
        /// Id of the gradient PrepareFill created for the shape being started; BeginShape writes a
        /// reference to it right after.
        /// </summary>
        private string gradientId = string.Empty;
        /// <summary>
        /// The six elements of the last transform written by WriteTransform, in Matrix.Elements
        /// order. It starts as all zeros, so the first non-null Transform, even an identity one,
        /// counts as changed; ResetSavedTransform sets it to identity.
        /// </summary>
        private float[] savedTransform = new float[6];
        /// <summary>
        /// Shape smoothing flag set through SetSmoothingMode; while false, BeginShape adds the
        /// rendering attribute given there to each shape group.
        /// </summary>
        private bool shapeAntiAlias = false;
        /// <summary>
        /// Text smoothing flag set through SetSmoothingMode; while false, both DrawString overloads
        /// add a rendering attribute to each text element.
        /// </summary>
        internal bool textAntiAlias = false;
        /// <summary>
        /// True while WriteTransform has a group element open; it must be ended before another
        /// transform group starts, before a selection element opens or closes, and at Close.
        /// </summary>
        private bool transformGroupOpen = false;
        /// <summary>
        /// Title written as a child of each shape and text element while a selection is active;
        /// EndSvgSelection clears it.
        /// </summary>
        private string selectionTitle = string.Empty;
        /// <summary>
        /// Set by SetTitle and read by Open, so it only reaches the output when SetTitle is called
        /// before Open.
        /// </summary>
        private string documentTitle = string.Empty;
        /// <summary>
        /// Chooses which script Close writes. Open takes it from the parameters, resizable mode
        /// forces it off, and BeginSvgSelection with a title turns it on when the document is not
        /// resizable.
        /// </summary>
        private bool toolTipsEnabled = false;
        /// <summary>
        /// Set by SetClip and cleared by ResetClip; while true, BeginShape adds a clip reference to
        /// every shape group.
        /// </summary>
        private bool hasClipRegion = false; // HasClipRegion
        /// <summary>
        /// Set by Open in resizable mode; BeginSvgSelection checks it so tooltips stay off for that
        /// document.
        /// </summary>
        private bool resizable = false; // Resizable
        /// <summary>
        /// Script text Close writes, after one string replacement, when toolTipsEnabled is true at
        /// that point.
        /// </summary>
        private string toolTipScript = Demeanor.StringEncryptor.a("ᑶᑳᑶᑳᑲᑲᓏᓞᓗᓌᓝᓒᓘᓗᒉᒽᓘᓘᓕᒽᓒᓙᓜᒑᒉᓍᓘᓌᓞᓖᓎᓗᓝᒉᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᒘᒘᒉᒽᓘᓘᓕᒉᒽᓒᓙᒉᓀᓒᓗᓍᓘᓠᑶᑳᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒉᒦᒉᓝᓑᓒᓜᒤᑶᑳᑶᑳᑲᑲᑲᒘᒘᒉᒽᓘᓘᓕᒉᒽᓒᓙᒉᒪᓝᓝᓛᓒᓋᓞᓝᓎᓜᑶᑳᑲᑲᑲᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒉᒦᒉᒚᒙᒤᑶᑳᑲᑲᑲᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓌᓊᓕᓎᒉᒦᒉᓍᓘᓌᓞᓖᓎᓗᓝᒗᓐᓎᓝᒭᓘᓌᓞᓖᓎᓗᓝᒮᓕᓎᓖᓎᓗᓝᒑᒒᒗᓐᓎᓝᒬᓞᓛᓛᓎᓗᓝᒼᓌᓊᓕᓎᒑᒒᒤᑶᑳᑲᑲᑲᒽᓘᓘᓕᒽᓒᓙᓜᒗᓝᓛᓊᓗᓜᓕᓊᓝᓎᒉᒦᒉᓍᓘᓌᓞᓖᓎᓗᓝᒗᓐᓎᓝᒭᓘᓌᓞᓖᓎᓗᓝᒮᓕᓎᓖᓎᓗᓝᒑᒒᒗᓐᓎᓝᒬᓞᓛᓛᓎᓗᓝᒽᓛᓊᓗᓜᓕᓊᓝᓎᒑᒒᒤᑶᑳᑶᑳᑲᑲᑲᒘᒘᒉᒲᓗᓒᓝᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᒬᓛᓎᓊᓝᓎᒑᒉᓍᓘᓌᓞᓖᓎᓗᓝᒉᒒᒤᑶᑳᑲᑲᑲᒪᓍᓍᒽᓒᓝᓕᓎᒮᓟᓎᓗᓝᓜᒑᒉᓍᓘᓌᓞᓖᓎᓗᓝᒗᓐᓎᓝᒭᓘᓌᓞᓖᓎᓗᓝᒮᓕᓎᓖᓎᓗᓝᒑᒒᒉᒒᒤᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᓏᓞᓗᓌᓝᓒᓘᓗᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒬᓛᓎᓊᓝᓎᒽᓘᓘᓕᒽᓒᓙᒻᓎᓌᓝᓊᓗᓐᓕᓎᒑᒉᓍᓘᓌᒉᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓟᓊᓛᒉᓛᓎᓌᓝᓊᓗᓐᓕᓎᒤᑶᑳᑶᑳᑲᑲᑲᓡᒬᓘᓘᓛᓍᓒᓗᓊᓝᓎᒉᒦᒉᒖᒚᒗᒙᒉᒘᒝᒗᒙᒉᒓᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒤᑶᑳᑲᑲᑲᓢᒬᓘᓘᓛᓍᓒᓗᓊᓝᓎᒉᒦᒉᒖᒚᒉᒓᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒤᑶᑳᑲᑲᑲᓠᓒᓍᓝᓑᒉᒦᒉᒚᒗᒙᒤᑶᑳᑲᑲᑲᓑᓎᓒᓐᓑᓝᒉᒦᒉᒚᒗᒛᒞᒉᒓᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒤᑶᑳᑶᑳᑲᑲᑲᓛᓎᓌᓝᓊᓗᓐᓕᓎᒉᒦᒉᓍᓘᓌᒗᓌᓛᓎᓊᓝᓎᒮᓕᓎᓖᓎᓗᓝᒑᒉᒌᒌᓛᓎᓌᓝᒌᒌᒉᒒᒤᑶᑳᑶᑳᑲᑲᑲᓛᓎᓌᓝᓊᓗᓐᓕᓎᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒉᒌᒌᓡᒌᒌᒕᒉᓡᒬᓘᓘᓛᓍᓒᓗᓊᓝᓎᒉᒒᒤᑶᑳᑲᑲᑲᓛᓎᓌᓝᓊᓗᓐᓕᓎᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒉᒌᒌᓢᒌᒌᒕᒉᓢᒬᓘᓘᓛᓍᓒᓗᓊᓝᓎᒉᒒᒤᑶᑳᑲᑲᑲᓛᓎᓌᓝᓊᓗᓐᓕᓎᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒉᒌᒌᓠᓒᓍᓝᓑᒌᒌᒕᒉᓠᓒᓍᓝᓑᒉᒒᒤᑶᑳᑲᑲᑲᓛᓎᓌᓝᓊᓗᓐᓕᓎᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒉᒌᒌᓑᓎᓒᓐᓑᓝᒌᒌᒕᒉᓑᓎᓒᓐᓑᓝᒉᒒᒤᑶᑳᑶᑳᑲᑲᑲᓛᓎᓌᓝᓊᓗᓐᓕᓎᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒉᒌᒌᓜᓝᓢᓕᓎᒌᒌᒕᒉᒌᒌᓜᓝᓛᓘᓔᓎᒣᓋᓕᓊᓌᓔᒤᓏᓒᓕᓕᒣᒌᓎᓍᓎᓏᓌᒛᒤᒌᒌᒉᒒᒤᑶᑳᑶᑳᑲᑲᑲᓛᓎᓝᓞᓛᓗᒉᓛᓎᓌᓝᓊᓗᓐᓕᓎᒤᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᒽᓘᓘᓕᒽᓒᓙᓜᒗᓙᓛᓘᓝᓘᓝᓢᓙᓎᒗᒬᓛᓎᓊᓝᓎᒉᒦᒉᓏᓞᓗᓌᓝᓒᓘᓗᒑᒉᓍᓘᓌᒉᒒᑶᑳᑲᑲᓤᒉᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓛᓎᓌᓝᓊᓗᓐᓕᓎᒉᒦᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒬᓛᓎᓊᓝᓎᒽᓘᓘᓕᒽᓒᓙᒻᓎᓌᓝᓊᓗᓐᓕᓎᒑᒉᓍᓘᓌᒉᒒᒤᑶᑳᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓗᓘᓍᓎᒉᒦᒉᓍᓘᓌᒗᓌᓛᓎᓊᓝᓎᒽᓎᓡᓝᒷᓘᓍᓎᒑᒉᒌᒌᒌᒌᒉᒒᒤᑶᑳᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓝᓎᓡᓝᒮᓕᓎᓖᓎᓗᓝᒉᒦᒉᓍᓘᓌᒗᓌᓛᓎᓊᓝᓎᒮᓕᓎᓖᓎᓗᓝᒑᒉᒌᒌᓝᓎᓡᓝᒌᒌᒉᒒᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓝᓎᓡᓝᒮᓕᓎᓖᓎᓗᓝᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒉᒌᒌᓜᓝᓢᓕᓎᒌᒌᒕᒉᒌᒌᓏᓘᓗᓝᒖᓏᓊᓖᓒᓕᓢᒣᒪᓛᓒᓊᓕᒤᒉᓏᓘᓗᓝᒖᓜᓒᓣᓎᒣᒌᒌᒉᒔᒉᒚᒙᒉᒔᒉᒌᒌᒤᓏᓒᓕᓕᒣᓋᓕᓊᓌᓔᒤᒌᒌᒉᒒᒤᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓝᓎᓡᓝᒮᓕᓎᓖᓎᓗᓝᒗᓊᓙᓙᓎᓗᓍᒬᓑᓒᓕᓍᒑᒉᓝᓑᓒᓜᒗᓗᓘᓍᓎᒉᒒᒤᑶᑳᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓐᓛᓘᓞᓙᒉᒦᒉᓍᓘᓌᒗᓌᓛᓎᓊᓝᓎᒮᓕᓎᓖᓎᓗᓝᒑᒉᒌᒌᓐᒌᒌᒉᒒᒕᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓐᓛᓘᓞᓙᒗᓊᓙᓙᓎᓗᓍᒬᓑᓒᓕᓍᒑᒉᓝᓑᓒᓜᒗᓛᓎᓌᓝᓊᓗᓐᓕᓎᒉᒒᒤᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓐᓛᓘᓞᓙᒗᓊᓙᓙᓎᓗᓍᒬᓑᓒᓕᓍᒑᒉᓝᓑᓒᓜᒗᓝᓎᓡᓝᒮᓕᓎᓖᓎᓗᓝᒉᒒᒤᑶᑳᑶᑳᑲᑲᑲᓍᓘᓌᒗᓐᓎᓝᒭᓘᓌᓞᓖᓎᓗᓝᒮᓕᓎᓖᓎᓗᓝᒑᒒᒗᓊᓙᓙᓎᓗᓍᒬᓑᓒᓕᓍᒑᒉᓝᓑᓒᓜᒗᓐᓛᓘᓞᓙᒉᒒᒤᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓊᓛᓝᒉᒦᒉᓏᓞᓗᓌᓝᓒᓘᓗᒉᒽᓒᓝᓕᓎᓈᒪᓌᓝᓒᓟᓊᓝᓎᒑᓎᓟᓝᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓒᓏᒉᒑᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒉᒦᒦᒉᓗᓞᓕᓕᒒᑶᑳᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᓟᓊᓛᒉᒉᓡᒉᒦᒉᒑᓎᓟᓝᒗᓐᓎᓝᒬᓕᓒᓎᓗᓝᓁᒑᒒᒉᒖᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓝᓛᓊᓗᓜᓕᓊᓝᓎᒗᓐᓎᓝᓁᒑᒒᒒᒘᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓌᓊᓕᓎᒉᒔᒉᒉᒙᒗᒛᒞᒓᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒕᑶᑳᑲᑲᑲᑲᓢᒉᒦᒉᒑᓎᓟᓝᒗᓐᓎᓝᒬᓕᓒᓎᓗᓝᓂᒑᒒᒉᒖᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓝᓛᓊᓗᓜᓕᓊᓝᓎᒗᓐᓎᓝᓂᒑᒒᒒᒘᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓌᓊᓕᓎᒉᒖᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒤᑶᑳᑶᑳᑲᑲᑲᑲᓍᓘᓌᒉᒦᒉᓎᓟᓝᒗᓐᓎᓝᒽᓊᓛᓐᓎᓝᒑᒒᒗᓐᓎᓝᒸᓠᓗᓎᓛᒭᓘᓌᓞᓖᓎᓗᓝᒑᒒᒤᑶᑳᑲᑲᑲᑲᒼᒿᒰᒻᓘᓘᓝᒉᒦᒉᓍᓘᓌᒗᓐᓎᓝᒭᓘᓌᓞᓖᓎᓗᓝᒮᓕᓎᓖᓎᓗᓝᒑᒒᒤᑶᑳᑲᑲᑲᑲᓜᓟᓐᓀᒉᒦᒉᓙᓊᓛᓜᓎᒲᓗᓝᒑᒼᒿᒰᒻᓘᓘᓝᒗᓐᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒌᒌᓠᓒᓍᓝᓑᒌᒌᒒᒒᒤᑶᑳᑲᑲᑲᑲᓜᓟᓐᒱᒉᒦᒉᓙᓊᓛᓜᓎᒲᓗᓝᒑᒼᒿᒰᒻᓘᓘᓝᒗᓐᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒌᒌᓑᓎᓒᓐᓑᓝᒌᒌᒒᒒᒤᑶᑳᑲᑲᑲᑲᑲᑲᑲᑲᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒉᒦᒉᓎᓟᓝᒗᓐᓎᓝᒬᓞᓛᓛᓎᓗᓝᒽᓊᓛᓐᓎᓝᒑᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒗᓛᓎᓖᓘᓟᓎᒮᓟᓎᓗᓝᒵᓒᓜᓝᓎᓗᓎᓛᒑᒌᒌᓖᓘᓞᓜᓎᓘᓟᓎᓛᒌᒌᒕᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓊᓛᓝᒕᒉᓏᓊᓕᓜᓎᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒗᓊᓍᓍᒮᓟᓎᓗᓝᒵᓒᓜᓝᓎᓗᓎᓛᒑᒌᒌᓖᓘᓞᓜᓎᓘᓞᓝᒌᒌᒕᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓘᓙᒕᒉᓏᓊᓕᓜᓎᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓗᓘᓍᓎᒗᓜᓎᓝᒷᓘᓍᓎᒿᓊᓕᓞᓎᒑᒽᓎᓡᓝᒸᓏᒑᒰᓎᓝᒽᓘᓘᓕᒽᓒᓙᒑᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒒᒒᒒᒤᑶᑳᑲᑲᑲᑲᑶᑳᑲᑲᑲᑲᓛᓎᓌᓝᓀᓒᓍᓝᓑᒉᒦᒉᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓝᓎᓡᓝᒮᓕᓎᓖᓎᓗᓝᒗᓐᓎᓝᒬᓘᓖᓙᓞᓝᓎᓍᒽᓎᓡᓝᒵᓎᓗᓐᓝᓑᒑᒒᒉᒔᒉᒙᒗᒞᒉᒓᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒤᑶᑳᑲᑲᑲᑲᓛᓎᓌᓝᒱᓎᓒᓐᓑᓝᒉᒦᒉᒚᒗᒛᒞᒉᒓᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒤᑶᑳᑶᑳᑲᑲᑲᑲᓒᓏᒑᒉᓜᓟᓐᓀᒉᒥᒉᓡᒉᒔᒉᓛᓎᓌᓝᓀᓒᓍᓝᓑᒉᒒᑶᑳᑲᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᑲᓡᒉᒦᒉᓜᓟᓐᓀᒉᒖᒉᓛᓎᓌᓝᓀᓒᓍᓝᓑᒤᑶᑳᑲᑲᑲᑲᓦᑶᑳᑶᑳᑲᑲᑲᑲᓒᓏᒑᒉᓜᓟᓐᒱᒉᒥᒉᓢᒉᒔᒉᓛᓎᓌᓝᒱᓎᓒᓐᓑᓝᒉᒒᑶᑳᑲᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᑲᓢᒉᒦᒉᓜᓟᓐᒱᒉᒖᒉᓛᓎᓌᓝᒱᓎᓒᓐᓑᓝᒤᑶᑳᑲᑲᑲᑲᓦᑶᑳᑶᑳᑲᑲᑲᑲᓒᓏᒑᒉᓢᒉᒥᒉᓛᓎᓌᓝᒱᓎᓒᓐᓑᓝᒉᒒᑶᑳᑲᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᑲᓢᒉᒦᒉᒝᒉᒓᒉᓛᓎᓌᓝᒱᓎᓒᓐᓑᓝᒤᑶᑳᑲᑲᑲᑲᓦᑶᑳᑶᑳᑲᑲᑲᑲᓒᓏᒑᒉᓡᒉᒥᒉᒙᒉᒒᑶᑳᑲᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᑲᓡᒉᒦᒉᒙᒤᑶᑳᑲᑲᑲᑲᓦᑶᑳᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓛᓎᓌᓝᓊᓗᓐᓕᓎᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒌᒌᓠᓒᓍᓝᓑᒌᒌᒕᒉᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓝᓎᓡᓝᒮᓕᓎᓖᓎᓗᓝᒗᓐᓎᓝᒬᓘᓖᓙᓞᓝᓎᓍᒽᓎᓡᓝᒵᓎᓗᓐᓝᓑᒑᒒᒉᒔᒉᒙᒗᒞᒓᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓐᓛᓘᓞᓙᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒌᒌᓝᓛᓊᓗᓜᓏᓘᓛᓖᒌᒌᒕᒉᒌᒌᓝᓛᓊᓗᓜᓕᓊᓝᓎᒑᒌᒌᒉᒔᒉᓡᒉᒔᒉᒌᒌᒕᒌᒌᒉᒔᒉᓢᒉᒔᒉᒌᒌᒒᒌᒌᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓐᓛᓘᓞᓙᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒌᒌᓟᓒᓜᓒᓋᓒᓕᓒᓝᓢᒌᒌᒕᒉᒌᒌᓟᓒᓜᓒᓋᓕᓎᒌᒌᒒᒤᑶᑳᑲᑲᑲᓦᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓘᓙᒉᒦᒉᓏᓞᓗᓌᓝᓒᓘᓗᒉᒽᓒᓝᓕᓎᓈᒹᓊᓜᓜᓒᓟᓊᓝᓎᒑᓎᓟᓝᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓒᓏᒉᒑᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒉᒊᒦᒉᓗᓞᓕᓕᒒᑶᑳᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓐᓛᓘᓞᓙᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒌᒌᓟᓒᓜᓒᓋᓒᓕᓒᓝᓢᒌᒌᒕᒉᒌᒌᓑᓒᓍᓍᓎᓗᒌᒌᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒗᓛᓎᓖᓘᓟᓎᒮᓟᓎᓗᓝᒵᓒᓜᓝᓎᓗᓎᓛᒑᒌᒌᓖᓘᓞᓜᓎᓘᓞᓝᒌᒌᒕᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓘᓙᒕᒉᓏᓊᓕᓜᓎᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒗᓊᓍᓍᒮᓟᓎᓗᓝᒵᓒᓜᓝᓎᓗᓎᓛᒑᒌᒌᓖᓘᓞᓜᓎᓘᓟᓎᓛᒌᒌᒕᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓊᓛᓝᒕᒉᓏᓊᓕᓜᓎᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒉᒦᒉᓗᓞᓕᓕᒤᑶᑳᑲᑲᑲᓦᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᒽᓘᓘᓕᒽᓒᓙᓜᒗᒻᓎᓐᓒᓜᓝᓎᓛᒉᒦᒉᓏᓞᓗᓌᓝᓒᓘᓗᒉᒽᓒᓝᓕᓎᓈᒻᓎᓐᓒᓜᓝᓎᓛᒑᓎᓕᓎᓖᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓒᓏᒉᒑᒰᓎᓝᒽᓘᓘᓕᒽᓒᓙᒑᓎᓕᓎᓖᒒᒉᒊᒦᒉᓗᓞᓕᓕᒒᑶᑳᑲᑲᑲᑲᓎᓕᓎᓖᒗᓊᓍᓍᒮᓟᓎᓗᓝᒵᓒᓜᓝᓎᓗᓎᓛᒑᒌᒌᓖᓘᓞᓜᓎᓘᓟᓎᓛᒌᒌᒕᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓊᓛᓝᒕᒉᓏᓊᓕᓜᓎᒒᒤᑶᑳᑲᑲᓦᑶᑳᑲᑲᑶᑳᑲᑲᓏᓞᓗᓌᓝᓒᓘᓗᒉᒰᓎᓝᒽᓘᓘᓕᒽᓒᓙᒑᒉᓜᓟᓐᒹᓛᓒᓖᓒᓝᓒᓟᓎᓜᒉᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓟᓊᓛᒉᓎᓕᓎᓖᓎᓗᓝᒉᒦᒉᓜᓟᓐᒹᓛᓒᓖᓒᓝᓒᓟᓎᓜᒗᓐᓎᓝᒬᓑᓒᓕᓍᒷᓘᓍᓎᓜᒑᒒᒤᑶᑳᑶᑳᑲᑲᑲᓏᓘᓛᒉᒑᒉᓒᓝᓎᓖᒲᓗᓍᓎᓡᒉᒦᒉᒙᒤᒉᓒᓝᓎᓖᒲᓗᓍᓎᓡᒉᒥᒉᓎᓕᓎᓖᓎᓗᓝᒗᓐᓎᓝᒵᓎᓗᓐᓝᓑᒑᒒᒤᒉᓒᓝᓎᓖᒲᓗᓍᓎᓡᒔᒔᒉᒒᑶᑳᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᓒᓏᒉᒑᒉᓎᓕᓎᓖᓎᓗᓝᒗᓒᓝᓎᓖᒑᒉᓒᓝᓎᓖᒲᓗᓍᓎᓡᒉᒒᒗᓐᓎᓝᒷᓘᓍᓎᒽᓢᓙᓎᒑᒒᒉᒦᒦᒉᒚᒉᒏᒏᒉᓎᓕᓎᓖᓎᓗᓝᒗᓒᓝᓎᓖᒑᒉᓒᓝᓎᓖᒲᓗᓍᓎᓡᒉᒒᒗᓐᓎᓝᒷᓘᓍᓎᒷᓊᓖᓎᒑᒒᒉᒦᒦᒉᒌᒌᓝᓒᓝᓕᓎᒌᒌᒉᒒᑶᑳᑲᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᑲᓛᓎᓝᓞᓛᓗᒉᓎᓕᓎᓖᓎᓗᓝᒗᓒᓝᓎᓖᒑᒉᓒᓝᓎᓖᒲᓗᓍᓎᓡᒉᒒᒤᑶᑳᑲᑲᑲᑲᓦᑶᑳᑲᑲᑲᓦᑶᑳᑶᑳᑲᑲᑲᓛᓎᓝᓞᓛᓗᒉᓗᓞᓕᓕᒤᑶᑳᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᓏᓞᓗᓌᓝᓒᓘᓗᒉᒽᓎᓡᓝᒸᓏᒑᓎᓕᓎᓖᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓟᓊᓛᒉᓌᓑᓒᓕᓍᓜᒉᒦᒉᓎᓕᓎᓖᒉᒨᒉᓎᓕᓎᓖᒗᓐᓎᓝᒬᓑᓒᓕᓍᒷᓘᓍᓎᓜᒑᒒᒉᒣᒉᓗᓞᓕᓕᒤᑶᑳᑶᑳᑲᑲᑲᓏᓘᓛᒉᒑᓟᓊᓛᒉᓒᒦᒙᒤᒉᓌᓑᓒᓕᓍᓜᒉᒏᒏᒉᓒᒥᓌᓑᓒᓕᓍᓜᒗᓐᓎᓝᒵᓎᓗᓐᓝᓑᒑᒒᒤᒉᓒᒔᒔᒒᑶᑳᑲᑲᑲᑲᓒᓏᒉᒑᓌᓑᓒᓕᓍᓜᒗᓒᓝᓎᓖᒑᓒᒒᒗᓐᓎᓝᒷᓘᓍᓎᒽᓢᓙᓎᒑᒒᒉᒦᒦᒉᒜᒒᑶᑳᑲᑲᑲᑲᑲᓛᓎᓝᓞᓛᓗᒉᓌᓑᓒᓕᓍᓜᒗᓒᓝᓎᓖᒑᓒᒒᒗᓐᓎᓝᒷᓘᓍᓎᒿᓊᓕᓞᓎᒑᒒᒤᑶᑳᒉᒉᒉᑶᑳᑲᑲᑲᓛᓎᓝᓞᓛᓗᒉᒌᒌᒌᒌᒤᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᓏᓞᓗᓌᓝᓒᓘᓗᒉᒪᓍᓍᒽᓒᓝᓕᓎᒮᓟᓎᓗᓝᓜᒑᓎᓕᓎᓖᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓟᓊᓛᒉᓌᓑᓒᓕᓍᓜᒉᒦᒉᓎᓕᓎᓖᒗᓐᓎᓝᒬᓑᓒᓕᓍᒷᓘᓍᓎᓜᒑᒒᒤᑶᑳᑶᑳᑲᑲᑲᓏᓘᓛᒉᒑᓟᓊᓛᒉᓒᒦᒙᒤᒉᓒᒥᓌᓑᓒᓕᓍᓜᒗᓐᓎᓝᒵᓎᓗᓐᓝᓑᒑᒒᒤᒉᓒᒔᒔᒒᑶᑳᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᓒᓏᒉᒑᓌᓑᓒᓕᓍᓜᒗᓒᓝᓎᓖᒑᓒᒒᒗᓐᓎᓝᒷᓘᓍᓎᒽᓢᓙᓎᒑᒒᒉᒦᒦᒉᒚᒒᑶᑳᑲᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᑲᒪᓍᓍᒽᓒᓝᓕᓎᒮᓟᓎᓗᓝᓜᒑᓌᓑᓒᓕᓍᓜᒗᓒᓝᓎᓖᒑᓒᒒᒒᒤᑶᑳᑲᑲᑲᑲᓦᑶᑳᑲᑲᑲᓦᑶᑳᑶᑳᑲᑲᑲᓒᓏᒉᒑᒉᒰᓎᓝᒽᓘᓘᓕᒽᓒᓙᒑᓎᓕᓎᓖᒒᒉᒊᒦᒉᓗᓞᓕᓕᒉᒒᑶᑳᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᓎᓕᓎᓖᒗᓊᓍᓍᒮᓟᓎᓗᓝᒵᓒᓜᓝᓎᓗᓎᓛᒑᒉᒌᒌᓖᓘᓞᓜᓎᓘᓟᓎᓛᒌᒌᒕᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓊᓛᓝᒕᒉᓏᓊᓕᓜᓎᒉᒒᒤᑶᑳᑲᑲᑲᓦᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᓏᓞᓗᓌᓝᓒᓘᓗᒉᒵᓘᓊᓍᒱᓊᓗᓍᓕᓎᓛᒑᒉᓎᓟᓎᓗᓝᒉᒒᒉᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓗᓎᓠᒉᒽᓘᓘᓕᒽᓒᓙᓜᒑᒉᓎᓟᓎᓗᓝᒗᓐᓎᓝᒽᓊᓛᓐᓎᓝᒑᒒᒗᓐᓎᓝᒸᓠᓗᓎᓛᒭᓘᓌᓞᓖᓎᓗᓝᒑᒒᒉᒒᒤᑶᑳᑲᑲᓦᑶᑳᑲᑶᑳ");
        /// <summary>
        /// Script text Close writes in the other case, with the same replacement applied first.
        /// </summary>
        private string defaultScript = Demeanor.StringEncryptor.a("ᑶᑳᑶᑳᑲᑲᓏᓞᓗᓌᓝᓒᓘᓗᒉᒵᓘᓊᓍᒱᓊᓗᓍᓕᓎᓛᒑᒉᓎᓟᓎᓗᓝᒉᒒᒉᑶᑳᑲᑲᓤᑶᑳᑲᑲᓦᑶᑳᑲᑶᑳ");

        #endregion

        #region Constructor / destructors

        public SvgRendering()
        {
        }

        #endregion

        /// <summary>
        /// Shortcut for the full Open overload, passing an SvgOpenParameters built from three false
        /// flags.
        /// </summary>
        public void Open(XmlTextWriter svgWriter, Size pictureSize)
        {
            Open(svgWriter, pictureSize, new SvgOpenParameters(false,false,false));
        }
        
        /// <summary>
        /// Only stores the title; Open is what writes it, so this must run before Open.
        /// </summary>
        public void SetTitle(string title)
        {
            documentTitle = title;
        }


        /// <summary>
        /// Starts the document: stores and validates the writer and size, writes the XML
        /// declaration, a comment and the root element with its size-related attributes, then an
        /// optional title child. Every later drawing call writes inside that root element until
        /// Close ends it.
        /// </summary>
        public void Open(XmlTextWriter svgWriter, Size pictureSize, SvgOpenParameters extraParameters)
        {
            
            // The field is assigned before the null check, so a call with a null writer leaves
            // xmlWriter null and later drawing calls then fail in CheckOpen.
            xmlWriter = svgWriter;
            toolTipsEnabled = extraParameters.toolTipsEnabled;
            if (svgWriter == null)
                throw new ArgumentException(
                    Demeanor.StringEncryptor.a(
                        "ᒼᓟᓐᒉᒰᓛᓊᓙᓑᓒᓌᓜᒉᒸᓋᓓᓎᓌᓝᒉᒖᒉᒲᓗᓟᓊᓕᓒᓍᒉᒽᓎᓡᓝᒉᓀᓛᓒᓝᓎᓛᒗ"),
                    Demeanor.StringEncryptor.a("ᓜᓟᓐᓀᓛᓒᓝᓎᓛ"));
            // Rejects an empty size or a zero or negative dimension, for example 0×300 or 400×-1,
            // before anything is written.
            if (pictureSize.IsEmpty || pictureSize.Width <= 0 || pictureSize.Height <= 0)
                throw new ArgumentException(
                    Demeanor.StringEncryptor.a(
                        "ᒼᓟᓐᒉᒰᓛᓊᓙᓑᓒᓌᓜᒉᒸᓋᓓᓎᓌᓝᒉᒖᒉᒲᓗᓟᓊᓕᓒᓍᒉᒼᒿᒰᒉᒹᓒᓌᓝᓞᓛᓎᒉᒼᓒᓣᓎᒗ"),
                    Demeanor.StringEncryptor.a("ᓙᓒᓌᓝᓞᓛᓎᒼᓒᓣᓎ"));


            // Set Parameters
            PictureSize = pictureSize;

            // Write XML parameters
            xmlWriter.WriteStartDocument();
            // Formatting is set after WriteStartDocument but before the first element, so the
            // whole document body is indented.
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteComment(Demeanor.StringEncryptor.a(
            "ᒭᓞᓗᓍᓊᓜᒉᒼᓘᓏᓝᓠᓊᓛᓎᒉᒼᒿᒰᒉᓌᓘᓗᓟᓎᓛᓝᓎᓛ"));
            // Root element; it stays open for the rest of the document and is ended by
            // WriteEndDocument in Close.
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓜᓟᓐ"));
            
            // Resizable mode writes one value built from PictureSize width and height in place of
            // the two separate size attributes used in the else branch, plus a fixed attribute
            // pair.
            if (extraParameters.resizable)
            {
                // This extra attribute is written only when preserveAspectRatio is false.
                if (!extraParameters.preserveAspectRatio)
                    xmlWriter.WriteAttributeString(
                    Demeanor.StringEncryptor.a(
                    "ᓙᓛᓎᓜᓎᓛᓟᓎᒪᓜᓙᓎᓌᓝᒻᓊᓝᓒᓘ"),
                    Demeanor.StringEncryptor.a(
                    "ᓗᓘᓗᓎ"));
                // For a 400×300 picture the value is the given prefix, then 400, the given
                // separator and 300.
                xmlWriter.WriteAttributeString(
                Demeanor.StringEncryptor.a(
                "ᓟᓒᓎᓠᒫᓘᓡ"),
                Demeanor.StringEncryptor.a(
                "ᒙᒉᒙᒉ") + PictureSize.Width.ToString() + Demeanor.StringEncryptor.a(
                "ᒉ") + PictureSize.Height.ToString());
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                "ᓡᓖᓕᒣᓜᓙᓊᓌᓎ"),
                Demeanor.StringEncryptor.a(
                "ᓙᓛᓎᓜᓎᓛᓟᓎ"));
                // Records resizable mode and turns tooltips off; because BeginSvgSelection checks
                // resizable, they cannot be turned back on for this document.
                resizable = true;
                toolTipsEnabled = false;
            }
            else
            {
                // Fixed mode: width and height go out as plain integers, e.g. 400 and 300.
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓠᓒᓍᓝᓑ"), PictureSize.Width.ToString());
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓑᓎᓒᓐᓑᓝ"), PictureSize.Height.ToString());
            }
            // Written on the root in both modes with a fixed value.
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓘᓗᓕᓘᓊᓍ"),
            Demeanor.StringEncryptor.a(
            "ᒵᓘᓊᓍᒱᓊᓗᓍᓕᓎᓛᒑᓎᓟᓝᒒ"));



            // Title child only when SetTitle supplied a non-empty string before this call.
            if (documentTitle.Length > 0)
            {
                xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a("ᓝᓒᓝᓕᓎ"));
                xmlWriter.WriteString(documentTitle);
                xmlWriter.WriteEndElement();

            }
        }
        
        /// <summary>
        /// Guard used by most drawing methods: a null writer means Open has not run or was given
        /// null and gives InvalidOperationException; an empty or non-positive PictureSize gives
        /// ArgumentException.
        /// </summary>
        internal void CheckOpen()
        {
            if (xmlWriter == null)
                throw new InvalidOperationException(
                    Demeanor.StringEncryptor.a(
                        "ᒼᓟᓐᒉᒰᓛᓊᓙᓑᓒᓌᓜᒉᒸᓋᓓᓎᓌᓝᒉᒖᒉᒼᓟᓐᒉᒸᓞᓝᓙᓞᓝᒉᓀᓛᓒᓝᓎᓛᒉᓒᓜᒉᓗᓞᓕᓕᒗ"));
            // The nested ifs return only when the size is non-empty and both dimensions are
            // positive; every other case falls through to the throw.
            if (!PictureSize.IsEmpty)
                if (PictureSize.Width > 0)
                    if (PictureSize.Height > 0)
                        return;

            throw new ArgumentException(
                    Demeanor.StringEncryptor.a(
                        "ᒼᓟᓐᒉᒰᓛᓊᓙᓑᓒᓌᓜᒉᒸᓋᓓᓎᓌᓝᒉᒖᒉᒲᓗᓟᓊᓕᓒᓍᒉᒼᒿᒰᒉᒹᓒᓌᓝᓞᓛᓎᒉᒼᓒᓣᓎᒗ"),
                    Demeanor.StringEncryptor.a("ᓙᓒᓌᓝᓞᓛᓎᒼᓒᓣᓎ"));

        }

        /// <summary>
        /// Finishes the document: writes one script element chosen by toolTipsEnabled, ends the
        /// open transform group, then lets WriteEndDocument end every element still open, including
        /// the root and any selection element. The writer is then flushed and closed, so this must
        /// be the last call on the instance.
        /// </summary>
        public void Close()
        {
            // toolTipsEnabled is read here, after any BeginSvgSelection call may have switched it
            // on.
            if (toolTipsEnabled)
            {
                // The replacement changes the field itself, and the script then goes out as CDATA,
                // so its text is written without XML escaping.
                toolTipScript = toolTipScript.Replace(Demeanor.StringEncryptor.a("ᒌᒌ"), Demeanor.StringEncryptor.a("ᒋ"));
                xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a("ᓜᓌᓛᓒᓙᓝ"));
                xmlWriter.WriteCData(toolTipScript);
                xmlWriter.WriteEndElement();
            }
            else
            {
                defaultScript = defaultScript.Replace(Demeanor.StringEncryptor.a("ᒌᒌ"), Demeanor.StringEncryptor.a("ᒋ"));
                xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a("ᓜᓌᓛᓒᓙᓝ"));
                xmlWriter.WriteCData(defaultScript);
                xmlWriter.WriteEndElement();
            }
            // Ends the transform group explicitly; WriteEndDocument would otherwise end it
            // together with the root.
            if (transformGroupOpen)
                xmlWriter.WriteEndElement();

            // Write End Tags
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
            xmlWriter.Close();
        }

        /// <summary>
        /// Single stroked line: BeginShape opens a group with outline and no fill, the line element
        /// gets both end points through GetX and GetY, and EndShape ends the group.
        /// </summary>
        public void DrawLine(PointF point1, PointF point2)
        {
            CheckOpen();
            BeginShape(false, true);
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓕᓒᓗᓎ"));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓡᒚ"),
            GetX(point1));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓢᒚ"),
            GetY(point1));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓡᒛ"),
            GetX(point2));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓢᒛ"),
            GetY(point2));
            // An extra attribute is added only for axis-aligned lines, e.g. (0,5) to (10,5) or
            // (3,0) to (3,8), and only when IsTransformIdentity holds; diagonal or transformed
            // lines get none.
            if ((point1.X == point2.X) || (point1.Y == point2.Y))
                if (IsTransformIdentity())
                xmlWriter.WriteAttributeString(
                Demeanor.StringEncryptor.a(
                "ᓜᓑᓊᓙᓎᒖᓛᓎᓗᓍᓎᓛᓒᓗᓐ"),
                Demeanor.StringEncryptor.a(
                "ᓘᓙᓝᓒᓖᓒᓣᓎᒼᓙᓎᓎᓍ"));
            // The title must come after all attributes, since it is a child element and
            // XmlTextWriter cannot add attributes once element content has started.
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
            EndShape();
        }

        /// <summary>
        /// Open polyline. Each point appends X, a separator, Y and a trailing separator to one
        /// string, so two points give four numbers in one attribute value and an empty array gives
        /// an empty value. DrawCurve, DrawClosedCurve and DrawPath all end up here.
        /// </summary>
        public void DrawLines(PointF[] points)
        {
            CheckOpen();			
        
            BeginShape(false, true);
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓙᓘᓕᓢᓕᓒᓗᓎ"));
            // Built by repeated concatenation, one step per point, in the same order as the array.
            string p = string.Empty;
            foreach (PointF point in points)
            {
                p += GetX(point) + Demeanor.StringEncryptor.a(
                    "ᒕ") + GetY(point) + Demeanor.StringEncryptor.a(
                    "ᒉ");
            }
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓙᓘᓒᓗᓝᓜ"),
            p);
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
            EndShape();
        }

        public void DrawRectangle(RectangleF rect)
        {
            // Outline only: BeginShape(false, true) gives a group with pen attributes and the
            // unfilled value, and WriteRectangle writes the element inside it.
            BeginShape(false, true);
            WriteRectangle(rect);
            EndShape();
        }
        
        /// <summary>
        /// Shared by DrawRectangle and FillRectangle: writes one element with position from rect
        /// and size through GetWidth and GetHeight, so only the enclosing group decides fill versus
        /// outline.
        /// </summary>
        private void WriteRectangle(RectangleF rect)
        {
            CheckOpen();
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓛᓎᓌᓝ"));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓡ"),
            GetX(rect));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓢ"),
            GetY(rect));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓠᓒᓍᓝᓑ"),
            GetWidth(rect));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓑᓎᓒᓐᓑᓝ"),
            GetHeight(rect));
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Outline polygon; FillPolygon writes the same element inside a filled group.
        /// </summary>
        public void DrawPolygon(PointF[] points)
        {
            BeginShape(false, true);
            WritePolygon(points);
            EndShape();
        }

        /// <summary>
        /// Uses the same point string format as DrawLines under its own element name; DrawPolygon,
        /// FillPolygon and every method that hands its points to FillPolygon end up here.
        /// </summary>
        private void WritePolygon(PointF[] points)
        {
            CheckOpen();
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓙᓘᓕᓢᓐᓘᓗ"));
            string p = string.Empty;
            foreach (PointF point in points)
            {
                p += GetX(point) + Demeanor.StringEncryptor.a(
                    "ᒕ") + GetY(point) + Demeanor.StringEncryptor.a(
                    "ᒉ");
            }
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓙᓘᓒᓗᓝᓜ"),
            p);
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Outline arc. GraphicsPath.AddArc computes the real start and end points on the ellipse
        /// bounded by rect, and the path text then holds the start point, the two radii, a flag and
        /// the end point as an offset from the start.
        /// </summary>
        public void DrawArc(RectangleF rect, float startAngle, float sweepAngle)
        {
            CheckOpen();
            BeginShape(false, true);
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓙᓊᓝᓑ"));	
            
            GraphicsPath p = new GraphicsPath();
            p.AddArc(rect, startAngle, sweepAngle);
            // First and last path points are the arc's ends; AddArc may add Bezier control points
            // between them for large sweeps, but only these two are used.
            PointF pt1 = p.PathPoints[0];
            PointF pt2 = p.PathPoints[p.PathPoints.Length - 1];
            // 1 only when the sweep exceeds 180 degrees: a 270 degree sweep gives 1, while exactly
            // 180 or any negative sweep gives 0.
            int flagA = 0;
            if (sweepAngle > 180)
                flagA = 1;
            string d = string.Empty; 
            d = Demeanor.StringEncryptor.a(
                "ᒶ") + GetX(pt1) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(pt1);
            // Radii come from rect, e.g. a 100×50 rect gives 50 and 25, passed through GetX and
            // GetY.
            d += Demeanor.StringEncryptor.a(
                "ᒉᓊ") + GetX(rect.Width / 2) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(rect.Height / 2);
            d += Demeanor.StringEncryptor.a(
                "ᒉᒙᒕ") + flagA + Demeanor.StringEncryptor.a(
                "ᒕᒚᒉ");
            // Offsets, not absolute coordinates: start (100,50) and end (50,100) give -50 and 50.
            d += GetX(pt2.X - pt1.X) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(pt2.Y - pt1.Y);
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓍ"),d);
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
            EndShape();
        }

        /// <summary>
        /// Outline pie: WritePie writes the element inside the group from BeginShape, and the final
        /// WriteEndElement ends that group the same way EndShape would.
        /// </summary>
        public void DrawPie(RectangleF rect, float startAngle, float sweepAngle)
        {
            CheckOpen();
            BeginShape(false, true);
            WritePie(rect, startAngle, sweepAngle);
            xmlWriter.WriteEndElement();
        }
        
        /// <summary>
        /// Builds a closed wedge: a move to the center, a relative step to the arc start, the arc
        /// to the arc end, then a relative step back to the center. Used by DrawPie and FillPie.
        /// </summary>
        private void WritePie(RectangleF rect, float startAngle, float sweepAngle)
        {
            CheckOpen();
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓙᓊᓝᓑ"));
            

            GraphicsPath p = new GraphicsPath ();
            p.AddArc(rect, startAngle, sweepAngle);
            PointF pt1 = p.PathPoints[0];
            PointF pt2 = p.PathPoints[p.PathPoints.Length - 1];
            // Center of the bounding rect, which is the ellipse center AddArc used.
            PointF ptCenter = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            // relPt1 steps from the center out to the arc start, and relPt2 steps from the arc end
            // back to the center. For rect (0,0,100,100), start 0 and sweep 90: pt1 is (100,50),
            // pt2 is (50,100), center (50,50), so relPt1 is (50,0) and relPt2 is (0,-50).
            PointF relPt1 = new PointF(pt1.X - ptCenter.X, pt1.Y - ptCenter.Y);
            PointF relPt2 = new PointF(ptCenter.X - pt2.X, ptCenter.Y - pt2.Y);

            // Same flag rule as DrawArc: 1 only above 180 degrees.
            int flagA = 0;
            if (sweepAngle > 180)
                flagA = 1;
            string d = string.Empty;
            d = Demeanor.StringEncryptor.a(
                "ᒶ") + GetX(ptCenter) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(ptCenter) + Demeanor.StringEncryptor.a(
                "ᒉᓕ") +  GetX(relPt1)  + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(relPt1)  + Demeanor.StringEncryptor.a(
                "ᒉᓊ") + GetX(rect.Width / 2) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(rect.Height / 2);
            d += Demeanor.StringEncryptor.a(
                "ᒉᒙᒕ") + flagA + Demeanor.StringEncryptor.a(
                "ᒕᒚᒉ") + GetX(pt2.X - pt1.X) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(pt2.Y - pt1.Y) + Demeanor.StringEncryptor.a(
                "ᒉᓕ") + GetX(relPt2) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(relPt2);
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓍ"),
            d);
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Outline ellipse; FillEllipse writes the same element inside a filled group.
        /// </summary>
        public void DrawEllipse(RectangleF rect)
        {
            CheckOpen();
            BeginShape(false, true);
            WriteEllipse(rect);
            EndShape();
        }
        
        /// <summary>
        /// Converts the bounding rect into center and radii: rect (10,20,40,30) gives center
        /// (30,35) and radii 20 and 15.
        /// </summary>
        private void WriteEllipse(RectangleF rect)
        {
            CheckOpen();
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓎᓕᓕᓒᓙᓜᓎ"));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓌᓡ"),
            GetX(rect.X + rect.Width / 2));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓌᓢ"),
            GetY(rect.Y + rect.Height / 2));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓛᓡ"),
            GetX(rect.Width / 2));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓛᓢ"),
            GetY(rect.Height / 2));
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Outline cubic Bezier from pt1 to pt4, with pt2 and pt3 as control points, written as one
        /// path string inside a group without fill.
        /// </summary>
        public void DrawBezier(PointF pt1, PointF pt2, PointF pt3, PointF pt4)
        {
            CheckOpen();
            BeginShape(false, true);
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓙᓊᓝᓑ"));
            string d = string.Empty;
            d = Demeanor.StringEncryptor.a(
                "ᒶ") + GetX(pt1) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(pt1);
            d += Demeanor.StringEncryptor.a(
                "ᒉᒬ") + GetX(pt2) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(pt2);
            d += Demeanor.StringEncryptor.a(
                "ᒉ") + GetX(pt3) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(pt3);
            d += Demeanor.StringEncryptor.a(
                "ᒉ") + GetX(pt4) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(pt4);
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓍ"),
            d);

            xmlWriter.WriteEndElement();
            WriteSelectionTitle();
            EndShape();
        }

        /// <summary>
        /// Cardinal spline through the points: GraphicsPath.AddCurve applies the tension, Flatten
        /// turns the curve into straight segments, and DrawLines writes them as one polyline. A
        /// tension of 0 gives straight segments between the points.
        /// </summary>
        public void DrawCurve(PointF[] points, float tension)
        {
            CheckOpen();


            // The temporary path exists only to produce flattened points and is disposed once
            // DrawLines has written them.
            GraphicsPath gp = new GraphicsPath();
            gp.AddCurve(points, tension);
            gp.Flatten();
            DrawLines(gp.PathPoints);
            gp.Dispose();
        }

        /// <summary>
        /// Same flattening route as the other DrawCurve, with AddCurve limited to numberOfSegments
        /// segments starting at index offset.
        /// </summary>
        public void DrawCurve(PointF[] points, int offset, int numberOfSegments, float tension)
        {
            CheckOpen();


            GraphicsPath gp = new GraphicsPath();
            gp.AddCurve(points, offset, numberOfSegments, tension);
            gp.Flatten();
            DrawLines(gp.PathPoints);
            gp.Dispose();
        }

        /// <summary>
        /// Outlines a GraphicsPath. A path with exactly one figure is flattened and drawn with
        /// DrawPolygon; otherwise each figure is drawn separately through DrawLines, with closed
        /// figures repeating their first point. Flatten changes the caller's path in place in both
        /// branches.
        /// </summary>
        public void DrawPath(GraphicsPath path)
        {
            byte[] pathTypes = path.PathTypes;
            // Starts at 1 and adds one per start point (type 0), so a single-figure path ends at
            // 2, while an empty path stays at 1, goes to the multi-figure branch and draws
            // nothing.
            int closedFigureNumber = 1;
            foreach (byte pathType in pathTypes)
                if (pathType == 0)
                    closedFigureNumber++;

            if (closedFigureNumber == 2)
            {
                CheckOpen();


                // Flattening replaces curve segments with line points, so every remaining point is
                // a start or line point, possibly with the close flag.
                path.Flatten();
                DrawPolygon(path.PathPoints);
            }
            else
            {
                CheckOpen();


                path.Flatten();

                // Buffer sized for the whole path so any one figure fits; iSbPth counts the points
                // buffered for the current figure.
                PointF[] subPath = new PointF[path.PathPoints.Length];
                int iSbPth = 0;
                int i = 0;

                foreach (PointF point in path.PathPoints)
                {
                    // A new start point flushes the previous figure as an open polyline if it has
                    // buffered points; a closed figure has already reset the count to 0, so it is
                    // not drawn twice.
                    if (path.PathTypes[i] == 0 && iSbPth > 0)
                    {
                        DrawOpenFigure(subPath, iSbPth);
                        iSbPth = 0;
                    }
                    subPath[iSbPth] = point;
                    // 129 is a line point with the close-subpath flag set (PathPointType.Line |
                    // CloseSubpath). Trace for types 0,1,1,129,0,1,1 and points a to g: at d the
                    // figure a,b,c,d is drawn as a,b,c,d,a; e starts a new figure; after the loop
                    // e,f,g are drawn open.
                    if (path.PathTypes[i] == 129)
                    {
                        // Copies the points of this figure and adds the first point again at the
                        // end, so the outline is visibly closed. Figures without a closing
                        // marker are drawn as open polylines.
                        PointF[] subPath2 = new PointF[iSbPth + 2];
                        // Copies indices 0 through iSbPth, which includes the closing point just
                        // stored, leaving the last slot for the repeated first point.
                        for (int ii = 0; ii <= iSbPth; ii++)
                            subPath2[ii] = subPath[ii];
                        subPath2[iSbPth + 1] = subPath[0];
                        iSbPth = 0;

                        DrawLines(subPath2);
                        // A fresh buffer so the next figure starts without leftover points.
                        subPath = new PointF[path.PathPoints.Length];
                    }
                    else
                        iSbPth++;
                    i++;
                }
                // Flushes a trailing figure that never reached a closing marker.
                if (iSbPth > 0)
                    DrawOpenFigure(subPath, iSbPth);
            }

        }

        /// <summary>
        /// Draws the first count points of a figure that has no closing marker as an open polyline.
        /// </summary>
        private void DrawOpenFigure(PointF[] points, int count)
        {
            // Trims the buffer to count points so DrawLines does not write the unused slots, which
            // hold default (0,0) points.
            PointF[] figure = new PointF[count];
            Array.Copy(points, figure, count);
            DrawLines(figure);
        }

        /// <summary>
        /// Closed cardinal spline through the points, flattened and written as a polyline by
        /// DrawLines, so it is stroked and not filled.
        /// </summary>
        public void DrawClosedCurve(PointF[] points, float tension)
        {
            CheckOpen();

            GraphicsPath gp = new GraphicsPath();
            gp.AddClosedCurve(points, tension);
            gp.Flatten();
            DrawLines(gp.PathPoints);
            gp.Dispose();
        }

        /// <summary>
        /// Raster images are embedded: the chosen source region is redrawn into a new bitmap the
        /// size of destRect, encoded by ImageToString and written as an attribute after a fixed
        /// prefix, followed by destRect's position and size. No shape group is opened, so pen,
        /// brush, clip and the selection title are not applied.
        /// </summary>
        public void DrawImage(Image image, Rectangle destRect,
            int srcX, int srcY, int srcWidth, int srcHeight,
            GraphicsUnit srcUnit, ImageAttributes imageAttr)
        {
            CheckOpen();
            // The Bitmap constructor allocates the destRect size with a scaled copy of image; the
            // DrawImage call below then paints the requested source region with imageAttr over it.
            Image img = new Bitmap(image, destRect.Width, destRect.Height);
            Graphics graphic = Graphics.FromImage(img);
            graphic.DrawImage(image, new Rectangle(0, 0, destRect.Width, destRect.Height), srcX, srcY, srcWidth,
                              srcHeight, srcUnit, imageAttr);

            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓒᓖᓊᓐᓎ"));
            // The encoded text can be large, since it holds the whole JPEG in base64.
            string imgStr = ImageToString(img);
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓡᓕᓒᓗᓔᒣᓑᓛᓎᓏ"),
            Demeanor.StringEncryptor.a(
            "ᓍᓊᓝᓊᒣᓒᓖᓊᓐᓎᒘᓓᓙᓎᓐᒤᓋᓊᓜᓎᒟᒝᒕ") + imgStr);
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓡ"),
            GetX(destRect));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓢ"),
            GetY(destRect));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓠᓒᓍᓝᓑ"),
            GetWidth(destRect));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓑᓎᓒᓐᓑᓝ"),
            GetHeight(destRect));
            xmlWriter.WriteEndElement();
            // Only the temporary bitmap is released here; the caller's image is left as it was.
            img.Dispose();
        }

        /// <summary>
        /// Same embedding route with the whole image scaled to destRect. Width and height are cast
        /// to int, so 10.7 becomes 10, and a size that truncates to 0 makes the Bitmap constructor
        /// throw.
        /// </summary>
        public void DrawImage(Image image, RectangleF destRect)
        {
            CheckOpen();
            Image img = new Bitmap(image, (int)destRect.Width, (int)destRect.Height);
            Graphics graphic = Graphics.FromImage(img);
            graphic.DrawImage(image, new RectangleF(0, 0, destRect.Width, destRect.Height));
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓒᓖᓊᓐᓎ"));
            string imgStr = ImageToString(img);
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓡᓕᓒᓗᓔᒣᓑᓛᓎᓏ"),
            Demeanor.StringEncryptor.a(
            "ᓍᓊᓝᓊᒣᓒᓖᓊᓐᓎᒘᓓᓙᓎᓐᒤᓋᓊᓜᓎᒟᒝᒕ") + imgStr);
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓡ"),
            GetX(destRect));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓢ"),
            GetY(destRect));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓠᓒᓍᓝᓑ"),
            GetWidth(destRect));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓑᓎᓒᓐᓑᓝ"),
            GetHeight(destRect));
            xmlWriter.WriteEndElement();
            img.Dispose();
        }

        /// <summary>
        /// Float source-rectangle overload of the first DrawImage; only the types of the source
        /// coordinates differ.
        /// </summary>
        public void DrawImage(Image image, Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight,
                              GraphicsUnit srcUnit, ImageAttributes imageAttrs)
        {
            CheckOpen();

            Image img = new Bitmap(image, destRect.Width, destRect.Height);
            Graphics graphic = Graphics.FromImage(img);
            graphic.DrawImage(image, new Rectangle(0, 0, destRect.Width, destRect.Height), srcX, srcY, srcWidth,
                              srcHeight, srcUnit, imageAttrs);

            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓒᓖᓊᓐᓎ"));
            string imgStr = ImageToString(img);
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓡᓕᓒᓗᓔᒣᓑᓛᓎᓏ"),
            Demeanor.StringEncryptor.a(
            "ᓍᓊᓝᓊᒣᓒᓖᓊᓐᓎᒘᓓᓙᓎᓐᒤᓋᓊᓜᓎᒟᒝᒕ") + imgStr);
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓡ"),
            GetX(destRect));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓢ"),
            GetY(destRect));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓠᓒᓍᓝᓑ"),
            GetWidth(destRect));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓑᓎᓒᓐᓑᓝ"),
            GetHeight(destRect));
            xmlWriter.WriteEndElement();
            img.Dispose();
        }

        /// <summary>
        /// Fills a rectangle with a texture by rendering the brush into a bitmap and embedding it
        /// the same way DrawImage does.
        /// </summary>
        public void FillTexturedRectangle(TextureBrush textureBrush, RectangleF destRect)
        {
            CheckOpen();

            // The bitmap is sized from destRect and moved to destRect's position, so the fill covers
            // it with the texture placed as on the page.
            Image img = new Bitmap(textureBrush.Image, (int)destRect.Width, (int)destRect.Height);
            Graphics graphic = Graphics.FromImage(img);
            // With destRect at (30,40), filling destRect after this translate lands at bitmap
            // pixel (0,0), while the texture keeps the tiling it would have at (30,40) on the
            // page.
            graphic.TranslateTransform(-destRect.X, -destRect.Y);
            graphic.FillRectangle(textureBrush, destRect);

            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓒᓖᓊᓐᓎ"));
            string imgStr = ImageToString(img);
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓡᓕᓒᓗᓔᒣᓑᓛᓎᓏ"),
            Demeanor.StringEncryptor.a(
            "ᓍᓊᓝᓊᒣᓒᓖᓊᓐᓎᒘᓓᓙᓎᓐᒤᓋᓊᓜᓎᒟᒝᒕ") + imgStr);
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓡ"),
            GetX(destRect));
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓢ"),
            GetY(destRect));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓠᓒᓍᓝᓑ"),
            GetWidth(destRect));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓑᓎᓒᓐᓑᓝ"),
            GetHeight(destRect));
            xmlWriter.WriteEndElement();
            img.Dispose();
        }

        /// <summary>
        /// Writes text wrapped into layoutRect as one element per line. WriteTransform runs first
        /// so the lines sit in the current transform group; WrapString splits the text, and any
        /// exception it throws is replaced by an InvalidOperationException.
        /// </summary>
        public void DrawString(string text, RectangleF layoutRect)
        {
            WriteTransform();


            string[] stringLines;
            try
            {
                WrapString(text, layoutRect, out stringLines);
            }
            catch
            {
                throw new InvalidOperationException(
                    Demeanor.StringEncryptor.a(
                        "ᒼᓟᓐᒉᒻᓎᓗᓍᓎᓛᓒᓗᓐᒉᒖᒉᓀᓛᓊᓙᒉᒼᓝᓛᓒᓗᓐᒉᒮᓛᓛᓘᓛᒗ"));
            }

            // i counts lines including skipped null entries, so a null line leaves a gap of one
            // line height.
            int i = 0;
            foreach (string stringLine in stringLines)
            {
                if (stringLine == null)
                { i++; continue; }

                // Calculate Point By Alignment:
                float xPoint;
                float yPoint;
                // The horizontal anchor depends only on StringFormat.Alignment: left edge for
                // Near, right edge for Far, middle for Center; WriteTextAlignment then writes the
                // matching alignment attribute.
                if (StringFormat.Alignment == StringAlignment.Near)
                {
                    xPoint = layoutRect.X;
                    yPoint = layoutRect.Y;
                }
                else if (StringFormat.Alignment == StringAlignment.Far)
                {
                    xPoint = layoutRect.X + layoutRect.Width;
                    yPoint = layoutRect.Y;
                }
                else
                {
                    xPoint = layoutRect.X + layoutRect.Width / 2;
                    yPoint = layoutRect.Y;
                }

                // add Multi-Line
                int fontLineHeight = (int)Math.Round(Font.SizeInPoints * 1.3333333333333333);
                float estimateHeight = ((float)i) * fontLineHeight;
                estimateHeight = estimateHeight + 1;
                
                // Add vertical align:
                float verticalAlignPoint = 0;
                if (StringFormat.LineAlignment == StringAlignment.Center)
                {
                    verticalAlignPoint += ((i + 1) * fontLineHeight) / 2;
                    verticalAlignPoint += layoutRect.Height / 2;
                }
                else if (StringFormat.LineAlignment == StringAlignment.Near)
                    verticalAlignPoint += fontLineHeight;
                else
                    verticalAlignPoint += layoutRect.Height;

                xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
                "ᓝᓎᓡᓝ"));
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                "ᓡ"), ToUSString(xPoint));
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                "ᓢ"), ToUSString(yPoint + verticalAlignPoint + estimateHeight));

                WriteTextAlignment(StringFormat);

                // Font attributes: family name, then size in points with the unit suffix given
                // here, then opacity from TextColor's alpha.
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                "ᓏᓘᓗᓝᒖᓏᓊᓖᓒᓕᓢ"), Font.FontFamily.Name);
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                "ᓏᓘᓗᓝᒖᓜᓒᓣᓎ"), ToUSString(Font.SizeInPoints) + Demeanor.StringEncryptor.a(
                "ᓙᓝ"));
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                "ᓏᓒᓕᓕᒖᓘᓙᓊᓌᓒᓝᓢ"), GetOpacity(TextColor));
                if (Font.Italic)
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓏᓘᓗᓝᒖᓜᓝᓢᓕᓎ"),
                    Demeanor.StringEncryptor.a(
                    "ᓒᓝᓊᓕᓒᓌ"));
                if (Font.Bold)
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓏᓘᓗᓝᒖᓠᓎᓒᓐᓑᓝ"),
                    Demeanor.StringEncryptor.a(
                    "ᓋᓘᓕᓍ"));
                // Underline and strikeout share one attribute through else-if, so a font with both
                // writes only the underline value.
                if (Font.Underline)
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓝᓎᓡᓝᒖᓍᓎᓌᓘᓛᓊᓝᓒᓘᓗ"),
                    Demeanor.StringEncryptor.a(
                    "ᓞᓗᓍᓎᓛᓕᓒᓗᓎ"));
                else if (Font.Strikeout)
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓝᓎᓡᓝᒖᓍᓎᓌᓘᓛᓊᓝᓒᓘᓗ"),
                    Demeanor.StringEncryptor.a(
                    "ᓕᓒᓗᓎᒖᓝᓑᓛᓘᓞᓐᓑ"));
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                "ᓏᓒᓕᓕ"), GetColorString(TextColor));
                // The attribute that carries PenColor on shape groups gets a fixed value here,
                // since text uses only TextColor.
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                "ᓜᓝᓛᓘᓔᓎ"),
                Demeanor.StringEncryptor.a(
                "ᓗᓘᓗᓎ"));
                // Text smoothing follows textAntiAlias, independent of the shape flag.
                if (!textAntiAlias)
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓝᓎᓡᓝᒖᓛᓎᓗᓍᓎᓛᓒᓗᓐ"),
                    Demeanor.StringEncryptor.a(
                    "ᓘᓙᓝᓒᓖᓒᓣᓎᒼᓙᓎᓎᓍ"));
                // WriteString escapes markup characters in the line, so text containing < or &
                // stays valid XML.
                xmlWriter.WriteString(stringLine);

                WriteSelectionTitle();
                xmlWriter.WriteEndElement();
                i++;
            }

        }

        /// <summary>
        /// Single line of text at a point: no wrapping and no line offsets, so point.Y is written
        /// unchanged. Alignment, font, color and smoothing attributes match the wrapped overload.
        /// </summary>
        public void DrawString(string text, PointF point)
        {
            WriteTransform();
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓝᓎᓡᓝ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓡ"), ToUSString(point.X));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓢ"), ToUSString(point.Y));

            WriteTextAlignment(StringFormat);

            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓏᓘᓗᓝᒖᓏᓊᓖᓒᓕᓢ"), Font.FontFamily.Name);
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓏᓘᓗᓝᒖᓜᓒᓣᓎ"), ToUSString(Font.SizeInPoints) + Demeanor.StringEncryptor.a(
            "ᓙᓝ"));
            if (Font.Italic)
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                "ᓏᓘᓗᓝᒖᓜᓝᓢᓕᓎ"),
                Demeanor.StringEncryptor.a(
                "ᓒᓝᓊᓕᓒᓌ"));
            if (Font.Bold)
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                "ᓏᓘᓗᓝᒖᓠᓎᓒᓐᓑᓝ"),
                Demeanor.StringEncryptor.a(
                "ᓋᓘᓕᓍ"));
            if (Font.Underline)
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                "ᓝᓎᓡᓝᒖᓍᓎᓌᓘᓛᓊᓝᓒᓘᓗ"),
                Demeanor.StringEncryptor.a(
                "ᓞᓗᓍᓎᓛᓕᓒᓗᓎ"));
            else if (Font.Strikeout)
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                "ᓝᓎᓡᓝᒖᓍᓎᓌᓘᓛᓊᓝᓒᓘᓗ"),
                Demeanor.StringEncryptor.a(
                "ᓕᓒᓗᓎᒖᓝᓑᓛᓘᓞᓐᓑ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓏᓒᓕᓕᒖᓘᓙᓊᓌᓒᓝᓢ"), GetOpacity(TextColor));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓏᓒᓕᓕ"), GetColorString(TextColor));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓜᓝᓛᓘᓔᓎ"),
            Demeanor.StringEncryptor.a(
            "ᓗᓘᓗᓎ"));
            if (!textAntiAlias)
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                "ᓝᓎᓡᓝᒖᓛᓎᓗᓍᓎᓛᓒᓗᓐ"),
                Demeanor.StringEncryptor.a(
                "ᓘᓙᓝᓒᓖᓒᓣᓎᒼᓙᓎᓎᓍ"));
            xmlWriter.WriteString(text);
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Filled rectangle with no outline: BeginShape(true, false) writes brush attributes plus
        /// the no-outline value.
        /// </summary>
        public void FillRectangle(RectangleF rect)
        {
            CheckOpen();
            BeginShape(true, false);
            WriteRectangle(rect);
            EndShape();

        }
        
        /// <summary>
        /// Filled polygon through the same element WritePolygon writes for outlines; the
        /// flattened-curve and path fill methods all end here.
        /// </summary>
        public void FillPolygon(PointF[] points)
        {
            CheckOpen();
            BeginShape(true, false);
            WritePolygon(points);
            EndShape();
        }

        /// <summary>
        /// Filled wedge: the same wedge path as DrawPie inside a group with brush attributes and no
        /// outline.
        /// </summary>
        public void FillPie(RectangleF rect, float startAngle, float sweepAngle)
        {
            CheckOpen();
            BeginShape(true, false);
            WritePie(rect, startAngle, sweepAngle);
            EndShape();
        }
        
        /// <summary>
        /// Filled ellipse; the center and radii come from WriteEllipse.
        /// </summary>
        public void FillEllipse(RectangleF rect)
        {
            CheckOpen();
            BeginShape(true, false);
            WriteEllipse(rect);
            EndShape();
        }

        /// <summary>
        /// Closed spline flattened into points and passed to FillPolygon, which opens its own
        /// group.
        /// </summary>
        public void FillClosedCurve(PointF[] points, float tension)
        {
            CheckOpen();

            GraphicsPath gp = new GraphicsPath();
            gp.AddClosedCurve(points, tension);
            gp.Flatten();
            FillPolygon(gp.PathPoints);
            gp.Dispose();
        }

        /// <summary>
        /// Flattens the caller's path in place and fills all its points as one polygon, so a path
        /// with several figures becomes a single point list joined end to end.
        /// </summary>
        public void FillPath(GraphicsPath path)
        {
            CheckOpen();

            path.Flatten();
            FillPolygon(path.PathPoints);
        }

        /// <summary>
        /// Filled Bezier: the same path string as DrawBezier inside a group with brush attributes
        /// and no outline.
        /// </summary>
        public void FillBezier(PointF pt1, PointF pt2, PointF pt3, PointF pt4)
        {
            CheckOpen();
            BeginShape(true, false);
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓙᓊᓝᓑ"));
            string d = string.Empty;
            d = Demeanor.StringEncryptor.a(
                "ᒶ") + GetX(pt1) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(pt1);
            d += Demeanor.StringEncryptor.a(
                "ᒉᒬ") + GetX(pt2) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(pt2);
            d += Demeanor.StringEncryptor.a(
                "ᒉ") + GetX(pt3) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(pt3);
            d += Demeanor.StringEncryptor.a(
                "ᒉ") + GetX(pt4) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(pt4);
            // When pt1 and pt2 differ, a further segment ending at pt4 is appended; when they are
            // equal, the string ends after pt4.
            if (!pt1.Equals(pt2))
            {
                d += Demeanor.StringEncryptor.a(
                    "ᒉᒉᒵ") + GetX(pt4) + Demeanor.StringEncryptor.a(
                    "ᒕ") + GetY(pt4);
            }
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓍ"),
            d);

            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
            EndShape();
        }

        /// <summary>
        /// Open spline flattened into points and handed to FillPolygon.
        /// </summary>
        public void FillCurve(PointF[] points, float tension)
        {
            CheckOpen();

            GraphicsPath gp = new GraphicsPath();
            gp.AddCurve(points, tension);
            gp.Flatten();
            FillPolygon(gp.PathPoints);
            gp.Dispose();
        }

        /// <summary>
        /// Filled arc: the same arc string as DrawArc, inside a group with brush attributes and no
        /// outline.
        /// </summary>
        public void FillArc(RectangleF rect, float startAngle, float sweepAngle)
        {
            CheckOpen();
            BeginShape(true, false);
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓙᓊᓝᓑ"));

            
            GraphicsPath p = new GraphicsPath();
            p.AddArc(rect, startAngle, sweepAngle);
            PointF pt1 = p.PathPoints[0];
            PointF pt2 = p.PathPoints[p.PathPoints.Length - 1];
            int flagA = 0;
            if (sweepAngle > 180)
                flagA = 1;
            string d = string.Empty; 
            d = Demeanor.StringEncryptor.a(
                "ᒶ") + GetX(pt1) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(pt1);
            d += Demeanor.StringEncryptor.a(
                "ᒉᓊ") + GetX(rect.Width / 2) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(rect.Height / 2);
            d += Demeanor.StringEncryptor.a(
                "ᒉᒙᒕ") + flagA + Demeanor.StringEncryptor.a(
                "ᒕᒚᒉ");
            d += GetX(pt2.X - pt1.X) + Demeanor.StringEncryptor.a(
                "ᒕ") + GetY(pt2.Y - pt1.Y);
            // When the arc's two ends differ, a further segment ending at pt1 is appended; when
            // they coincide, the string stops after the arc.
            if(!pt1.Equals(pt2))
            {
                d += Demeanor.StringEncryptor.a(
                    "ᒉᒉᒵ") + GetX(pt1) + Demeanor.StringEncryptor.a(
                    "ᒕ") + GetY(pt1);
            }
            xmlWriter.WriteAttributeString(
            Demeanor.StringEncryptor.a(
            "ᓍ"),
            d);
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
            EndShape();
        }

        #region Svg Functions
        //-------------------------------------------------------------------------

        //
        // Svg tags functions
        //
        private bool IsTransformChanged()
        {
            // A null Transform never counts as changed. Otherwise any of the six elements
            // differing from savedTransform requires a new group; because savedTransform starts as
            // all zeros, the first non-null Transform always does.
            if (Transform == null)
                return false;
            for (int i = 0; i < 6; i++)
                if (savedTransform[i] != Transform.Elements[i])
                    return true;

            return false;
        }

        /// <summary>
        /// True for a null Transform or one whose elements are exactly 1, 0, 0, 1, 0, 0, meaning no
        /// scale, rotation, shear or offset; DrawLine relies on it.
        /// </summary>
        internal bool IsTransformIdentity()
        {
            if (Transform == null)
                return true;
            for (int i = 0; i < 6; i++)
                if (i == 0 || i == 3)
                {
                    if (Transform.Elements[i] != 1)
                        return false;
                }
                else
                {
                    if (Transform.Elements[i] != 0)
                        return false;
                }


            return true;
        }


        /// <summary>
        /// Sets savedTransform to identity after a transform group is ended for a selection, so
        /// afterwards an identity Transform does not reopen a group but any other Transform does.
        /// </summary>
        private void ResetSavedTransform()
        {
            if (savedTransform == null)
                return;
            for (int i = 0; i < 6; i++)
                if (i == 0 || i == 3)
                    savedTransform[i] = 1;
                else
                    savedTransform[i] = 0;

        }

        /// <summary>
        /// Applies the single replacement given here, then splits on single spaces; consecutive
        /// spaces yield empty entries.
        /// </summary>
        private string[] SplitWords(string h)
        {
            h = h.Replace(Demeanor.StringEncryptor.a("ᑳ"), Demeanor.StringEncryptor.a("ᒉᑳ"));
            return h.Split(
            ' ');
        }

        /// <summary>
        /// Encodes the image as JPEG in memory and returns the bytes as base64 text, using
        /// XmlTextWriter.WriteBase64 into a StringBuilder for the encoding.
        /// </summary>
        protected string ImageToString(Image image)
        {
            MemoryStream ms = new MemoryStream();
            image.Save(ms, ImageFormat.Jpeg);
            ms.Seek(0, SeekOrigin.Begin);
            StringBuilder sb = new StringBuilder();
            XmlTextWriter writer = new XmlTextWriter(new StringWriter(sb));
            byte[] buffer = ms.ToArray();
            writer.WriteBase64(buffer, 0, buffer.Length);
            writer.Close();
            ms.Close();
            return sb.ToString();
        }

        /// <summary>
        /// Maps a dash style to a fixed pattern string; BeginShape skips the attribute when the
        /// returned string is empty, and any style without a case gets the default value.
        /// </summary>
        private string GetDashArray(SvgParameters.SvgDashStyle dashStyle)
        {
            string str;
            switch (dashStyle)
            {
                case SvgParameters.SvgDashStyle.DashDashDot:
                    str = Demeanor.StringEncryptor.a(
                        "ᒡᒕᒜᒕᒡᒕᒜᒕᒛᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.HalfdashHalfdashDot:
                    str = Demeanor.StringEncryptor.a(
                        "ᒝᒕᒜᒕᒝᒕᒜᒕᒛᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.DashDotDot:
                    str = Demeanor.StringEncryptor.a(
                        "ᒡᒕᒜᒕᒛᒕᒜᒕᒛᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.DashDot:
                    str = Demeanor.StringEncryptor.a(
                        "ᒡᒕᒜᒕᒛᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.HalfdashDotDot:
                    str = Demeanor.StringEncryptor.a(
                        "ᒝᒕᒜᒕᒛᒕᒜᒕᒛᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.HalfdashDot:
                    str = Demeanor.StringEncryptor.a(
                        "ᒝᒕᒜᒕᒛᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.Doubledash:
                    str = Demeanor.StringEncryptor.a(
                        "ᒚᒟᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.DoubledashDoubledashHalfdash:
                    str = Demeanor.StringEncryptor.a(
                        "ᒚᒟᒕᒜᒕᒚᒟᒕᒜᒕᒝᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.DoubledashHalfdashHalfdash:
                    str = Demeanor.StringEncryptor.a(
                        "ᒚᒟᒕᒜᒕᒝᒕᒜᒕᒝᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.DoubledashHalfdash:
                    str = Demeanor.StringEncryptor.a(
                        "ᒚᒟᒕᒜᒕᒝᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.Halfdash:
                    str = Demeanor.StringEncryptor.a(
                        "ᒝᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.Dash:
                    str = Demeanor.StringEncryptor.a(
                        "ᒡᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.Dot:
                    str = Demeanor.StringEncryptor.a(
                        "ᒛᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.Solid:
                    str = Demeanor.StringEncryptor.a("");
                    break;
                default:
                    str = Demeanor.StringEncryptor.a(
                        "ᒝᒕᒞ");
                    break;
            }
            return str;
        }

        /// <summary>
        /// Alpha as a fraction from 0 to 1: A of 255 gives 1, 0 gives 0, and 128 gives about 0.502.
        /// </summary>
        internal string GetOpacity(Color color)
        {
            double alpha = (double)color.A / 255;
            return ToUSString(alpha);
        }

        /// <summary>
        /// Builds the color text from R, G and B, each formatted with the same format string, after
        /// a fixed prefix; alpha is left out and written separately through GetOpacity.
        /// </summary>
        internal string GetColorString(Color color)
        {
            string red = color.R.ToString(
                Demeanor.StringEncryptor.a("ᓡᒛ"));
            string green = color.G.ToString(
                Demeanor.StringEncryptor.a("ᓡᒛ"));
            string blue = color.B.ToString(
                Demeanor.StringEncryptor.a("ᓡᒛ"));
            return Demeanor.StringEncryptor.a(
                "ᒌ") + red + green + blue;
        }

        /// <summary>
        /// Writes a flag attribute for vertical text when DirectionVertical is set, then one
        /// alignment attribute with one value for Center, one for Near, and a third for Far.
        /// </summary>
        internal void WriteTextAlignment(StringFormat stringFormat)
        {
            // Draw Vertical
            bool verticalText = false;
            if ((stringFormat.FormatFlags & StringFormatFlags.DirectionVertical) == StringFormatFlags.DirectionVertical)
                verticalText = true;

            if (verticalText)
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                "ᓠᓛᓒᓝᓒᓗᓐᒖᓖᓘᓍᓎ"),
                Demeanor.StringEncryptor.a(
                "ᓝᓋ"));

            // Draw Align
            if (stringFormat.Alignment == StringAlignment.Center)
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓝᓎᓡᓝᒖᓊᓗᓌᓑᓘᓛ")
                    , Demeanor.StringEncryptor.a(
                        "ᓖᓒᓍᓍᓕᓎ"));
            else if (stringFormat.Alignment == StringAlignment.Near)
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓝᓎᓡᓝᒖᓊᓗᓌᓑᓘᓛ")
                    , Demeanor.StringEncryptor.a(
                        "ᓜᓝᓊᓛᓝ"));
            else
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓝᓎᓡᓝᒖᓊᓗᓌᓑᓘᓛ")
                    , Demeanor.StringEncryptor.a(
                        "ᓎᓗᓍ"));
        }

        /// <summary>
        /// Called before each shape group and text element. When Transform differs from
        /// savedTransform it ends the current transform group, if any, and opens a new one holding
        /// the matrix text; otherwise output stays in the current group. Transform groups therefore
        /// never nest inside one another.
        /// </summary>
        internal void WriteTransform()
        {
            // Draw Transform
            if (IsTransformChanged())
            {
                if (transformGroupOpen)
                    xmlWriter.WriteEndElement();

                // With save set to true, GetMatrixString copies the elements into savedTransform,
                // so the next IsTransformChanged compares against this matrix.
                string strTransform = GetMatrixString(Transform, true);
                xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
                    "ᓐ"));
                transformGroupOpen = true;
                // The value wraps the six matrix elements between the given prefix and suffix; a
                // pure offset of (10,20) gives the numbers 1, 0, 0, 1, 10, 20 in that order.
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓝᓛᓊᓗᓜᓏᓘᓛᓖ"),
                    Demeanor.StringEncryptor.a(
                        "ᓖᓊᓝᓛᓒᓡᒑ") + strTransform + Demeanor.StringEncryptor.a(
                        "ᒒ"));
            }
        }

        /// <summary>
        /// shape true sets the flag BeginShape reads, false sets the flag the DrawString methods
        /// read; both flags start as false.
        /// </summary>
        public void SetSmoothingMode(bool antiAlias, bool shape)
        {
            if (shape)
                shapeAntiAlias = antiAlias;
            else
                textAntiAlias = antiAlias;
        }

        //
        // SVG Draw Functions
        //

        private string GetMatrixString(Matrix matrix, bool save)
        {
            // Each of the six elements is followed by the given separator, so the result ends with
            // a trailing separator.
            string strTransform = string.Empty;
            for (int i = 0; i < 6; i++)
            {
                if (save)
                    savedTransform[i] = Transform.Elements[i];
                strTransform += ToUSString(matrix.Elements[i]) + Demeanor.StringEncryptor.a("ᒉ");
            }
            return strTransform;
        }

        /// <summary>
        /// Only filled shapes with a gradient FillType create a gradient. It is written here,
        /// before BeginShape opens its group, because XmlTextWriter cannot add that group's
        /// attributes once a child element has been written inside it.
        /// </summary>
        private void PrepareFill(bool drawFill, bool drawBorder)
        {
            if (drawFill)
            {
                if (FillType == SvgParameters.SvgFillType.Gradient)
                    gradientId = CreateGradient(BrushColor, BrushSecondColor, GradientType);
            }
        }

        #endregion

        /// <summary>
        /// Starts a selection. A non-empty hRef ends any transform group, then opens an element
        /// carrying hRef, a fixed attribute and the title; a non-empty title on a non-resizable
        /// document is also written inside each later shape and turns on tooltips for Close.
        /// </summary>
        public void BeginSvgSelection(string hRef, string title)
        {
            if (hRef.Length > 0)
            {
                // Ending the transform group here keeps element nesting straight: otherwise the
                // next WriteTransform's WriteEndElement would end the selection element instead of
                // the group.
                if (transformGroupOpen)
                {
                    xmlWriter.WriteEndElement();
                    ResetSavedTransform();
                    transformGroupOpen = false;
                }

                // hRef values that start with neither given prefix, compared in lower case, get a
                // fixed prefix added in front.
                if (!hRef.ToLower().StartsWith(Demeanor.StringEncryptor.a("ᓑᓝᓝᓙ")) && !hRef.ToLower().StartsWith(Demeanor.StringEncryptor.a("ᓓᓊᓟᓊᓜᓌᓛᓒᓙᓝ")))
                    hRef = Demeanor.StringEncryptor.a("ᓑᓝᓝᓙᒣᒘᒘ") + hRef;


                xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
                    "ᓊ"));
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓡᓕᓒᓗᓔᒣᓑᓛᓎᓏ"), hRef);
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓡᓕᓒᓗᓔᒣᓜᓑᓘᓠ"),
                    Demeanor.StringEncryptor.a(
                        "ᓗᓎᓠ"));
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓡᓕᓒᓗᓔᒣᓝᓒᓝᓕᓎ"), title);
                selectionOpen = true;
            }

            // Runs even when hRef is empty, so a title alone still gives per-shape titles and
            // tooltips.
            if (title.Length > 0 && !resizable)
            {
                selectionTitle = title;
                toolTipsEnabled = true;
            }

        }

        /// <summary>
        /// Ends the transform group first so the following WriteEndElement ends the selection
        /// element and not the group; the title is cleared in every case, even when no element was
        /// open.
        /// </summary>
        public void EndSvgSelection()
        {
            if (selectionOpen)
            {
                if (transformGroupOpen)
                {
                    xmlWriter.WriteEndElement();
                    ResetSavedTransform();
                    transformGroupOpen = false;
                }
                xmlWriter.WriteEndElement();
                selectionOpen = false;
            }
            selectionTitle = string.Empty;
        }

        /// <summary>
        /// Called inside each element after its attributes and before it is ended, so the title
        /// becomes its child.
        /// </summary>
        internal void WriteSelectionTitle()
        {
            if (selectionTitle.Length > 0)
            {
                xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
                    "ᓝᓒᓝᓕᓎ"));
                xmlWriter.WriteString(selectionTitle);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Opens the styling group EndShape closes. Order matters: PrepareFill may write a gradient
        /// definition and WriteTransform may end and start a transform group, and both must finish
        /// before this group's start tag because its attributes follow. Fill comes from FillType
        /// and BrushColor, the outline from PenColor, PenWidth, DashStyle and SvgLineCap.
        /// </summary>
        internal void BeginShape(bool drawFill, bool drawBorder)
        {
            PrepareFill(drawFill, drawBorder);
            WriteTransform();
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
                "ᓐ"));
            if (!shapeAntiAlias)
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓜᓑᓊᓙᓎᒖᓛᓎᓗᓍᓎᓛᓒᓗᓐ"),
                    Demeanor.StringEncryptor.a(
                        "ᓘᓙᓝᓒᓖᓒᓣᓎᒼᓙᓎᓎᓍ"));
            
            // References the id SetClip wrote last; after two SetClip calls the reference ends in
            // 2.
            if (hasClipRegion)
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓌᓕᓒᓙᒖᓙᓊᓝᓑ"),
                    Demeanor.StringEncryptor.a(
                        "ᓞᓛᓕᒑᒌᒬᓑᓊᓛᓝᒬᓕᓒᓙᒲᒭ") + clipCount + Demeanor.StringEncryptor.a(
                        "ᒒ"));

            if (drawFill)
            {
                // Alternate fill mode maps to the rule given here. Winding writes no rule and
                // keeps the default.
                if (FillMode == System.Drawing.Drawing2D.FillMode.Alternate)
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                        "ᓏᓒᓕᓕᒖᓛᓞᓕᓎ"),
                        Demeanor.StringEncryptor.a(
                            "ᓎᓟᓎᓗᓘᓍᓍ"));
                // Gradient fill references gradientId from PrepareFill; solid fill writes opacity
                // and color from BrushColor; any other FillType writes no paint attribute at all.
                if (FillType == SvgParameters.SvgFillType.Gradient)
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                        "ᓏᓒᓕᓕ"),
                        Demeanor.StringEncryptor.a(
                            "ᓞᓛᓕᒑᒌ") + gradientId + Demeanor.StringEncryptor.a(
                            "ᒒ"));
                else if (FillType == SvgParameters.SvgFillType.Solid)
                {
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                        "ᓏᓒᓕᓕᒖᓘᓙᓊᓌᓒᓝᓢ"), GetOpacity(BrushColor));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                        "ᓏᓒᓕᓕ"), GetColorString(BrushColor));
                }
            }
            else
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓏᓒᓕᓕ"),
                    Demeanor.StringEncryptor.a(
                        "ᓗᓘᓗᓎ"));

            // Outline attributes come from the pen; cap styles other than Square and Round write
            // no cap attribute.
            if (drawBorder)
            {
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓜᓝᓛᓘᓔᓎᒖᓘᓙᓊᓌᓒᓝᓢ"), GetOpacity(PenColor));
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓜᓝᓛᓘᓔᓎ"), GetColorString(PenColor));
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓜᓝᓛᓘᓔᓎᒖᓠᓒᓍᓝᓑ"), ToUSString(PenWidth));

                // GetDashArray is called twice, once to test for an empty pattern and once for the
                // value.
                if (GetDashArray(DashStyle).Length!=0)
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                        "ᓜᓝᓛᓘᓔᓎᒖᓍᓊᓜᓑᓊᓛᓛᓊᓢ"), GetDashArray(DashStyle));

                if (SvgLineCap == SvgParameters.SvgLineCapStyle.Square)
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                        "ᓜᓝᓛᓘᓔᓎᒖᓕᓒᓗᓎᓌᓊᓙ"),
                        Demeanor.StringEncryptor.a(
                            "ᓜᓚᓞᓊᓛᓎ"));
                else if (SvgLineCap == SvgParameters.SvgLineCapStyle.Round)
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                        "ᓜᓝᓛᓘᓔᓎᒖᓕᓒᓗᓎᓌᓊᓙ"),
                        Demeanor.StringEncryptor.a(
                            "ᓛᓘᓞᓗᓍ"));
            }
            else
                xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
                    "ᓜᓝᓛᓘᓔᓎ"),
                    Demeanor.StringEncryptor.a(
                        "ᓗᓘᓗᓎ"));

        }

        /// <summary>
        /// Ends the group from BeginShape; each BeginShape needs exactly one matching call after
        /// the shape element itself has been ended.
        /// </summary>
        internal void EndShape()
        {
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes a gradient definition and returns its id, or the value given here for None. The
        /// counter is checked before it is incremented so it cannot overflow; Center gives a radial
        /// gradient and every other type goes to WriteLinearGradient.
        /// </summary>
        private string CreateGradient(Color startColor, Color endColor, SvgParameters.SvgGradientType gradientType)
        {
            if (gradientCount == int.MaxValue)
                throw new InvalidOperationException(
                    Demeanor.StringEncryptor.a("ᒉᒼᒿᒰᒉᒰᓛᓊᓙᓑᓒᓌᓜᒉᓘᓋᓓᓎᓌᓝᒉᒖᒉᒽᓑᓎᒉᓖᓊᓡᓒᓖᓞᓖᒉᓗᓞᓖᓋᓎᓛᒉᓏᓘᓛᒉᓐᓛᓊᓍᓒᓎᓗᓝᓜᒉᓒᓜᒣ") + int.MaxValue);



            // None writes nothing and leaves gradientCount unchanged.
            if (gradientType == SvgParameters.SvgGradientType.None)
                return Demeanor.StringEncryptor.a("");


            if (gradientType == SvgParameters.SvgGradientType.Center)
            {
                gradientCount++;
                // Ids are a fixed prefix plus the counter, so the third gradient in a document
                // ends in 3.
                string strGradientID = Demeanor.StringEncryptor.a("ᒰᓛᓊᓍᓒᓎᓗᓝᒲᒭᒷᓞᓖᓋᓎᓛ") + gradientCount;
                WriteRadialGradient(strGradientID, startColor, endColor);
                return strGradientID;
            }
            else
            {
                gradientCount++;
                string strGradientID = Demeanor.StringEncryptor.a("ᒰᓛᓊᓍᓒᓎᓗᓝᒲᒭᒷᓞᓖᓋᓎᓛ") + gradientCount;
                WriteLinearGradient(strGradientID, startColor, endColor, gradientType);
                return strGradientID;
            }
        }

        /// <summary>
        /// Writes a definitions element holding one radial gradient with id nm, a fixed units
        /// attribute and two stops, clr1 at the first offset and clr2 at the second. Stops get only
        /// RGB, since GetColorString leaves out alpha. The last three WriteEndElement calls end the
        /// second stop, the gradient and the definitions element.
        /// </summary>
        private void WriteRadialGradient(string nm, Color clr1, Color clr2)
        {
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓍᓎᓏᓜ"));
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓛᓊᓍᓒᓊᓕᒰᓛᓊᓍᓒᓎᓗᓝ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓒᓍ"), nm);
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓐᓛᓊᓍᓒᓎᓗᓝᒾᓗᓒᓝᓜ"),
            Demeanor.StringEncryptor.a(
            "ᓘᓋᓓᓎᓌᓝᒫᓘᓞᓗᓍᓒᓗᓐᒫᓘᓡ"));
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓜᓝᓘᓙ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓘᓏᓏᓜᓎᓝ"),
            Demeanor.StringEncryptor.a(
            "ᒙᒎ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓜᓝᓘᓙᒖᓌᓘᓕᓘᓛ"), GetColorString(clr1));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a(
            "ᓜᓝᓘᓙ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓘᓏᓏᓜᓎᓝ"),
            Demeanor.StringEncryptor.a(
            "ᒚᒙᒙᒎ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a(
            "ᓜᓝᓘᓙᒖᓌᓘᓕᓘᓛ"), GetColorString(clr2));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Same structure as WriteRadialGradient plus a spread attribute and four coordinate
        /// attributes whose fixed values depend on gradType; a type with no case here, such as
        /// Center or None, throws InvalidOperationException.
        /// </summary>
        private void WriteLinearGradient(string nm, Color clr1, Color clr2, SvgParameters.SvgGradientType gradType)
        {
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a("ᓍᓎᓏᓜ"));
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a("ᓕᓒᓗᓎᓊᓛᒰᓛᓊᓍᓒᓎᓗᓝ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓒᓍ"), nm);
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓐᓛᓊᓍᓒᓎᓗᓝᒾᓗᓒᓝᓜ"), Demeanor.StringEncryptor.a("ᓘᓋᓓᓎᓌᓝᒫᓘᓞᓗᓍᓒᓗᓐᒫᓘᓡ"));

            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓜᓙᓛᓎᓊᓍᒶᓎᓝᓑᓘᓍ"), Demeanor.StringEncryptor.a("ᓛᓎᓏᓕᓎᓌᓝ"));

            switch (gradType)
            {
                case SvgParameters.SvgGradientType.LeftRight:
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡᒚ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢᒚ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡᒛ"), Demeanor.StringEncryptor.a("ᒚᒙᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢᒛ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
                    break;
                case SvgParameters.SvgGradientType.DiagonalLeft:
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡᒚ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢᒚ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡᒛ"), Demeanor.StringEncryptor.a("ᒚᒙᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢᒛ"), Demeanor.StringEncryptor.a("ᒚᒙᒙᒎ"));
                    break;
                case SvgParameters.SvgGradientType.DiagonalRight:
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡᒚ"), Demeanor.StringEncryptor.a("ᒚᒙᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢᒚ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡᒛ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢᒛ"), Demeanor.StringEncryptor.a("ᒚᒙᒙᒎ"));
                    break;
                case SvgParameters.SvgGradientType.TopBottom:
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡᒚ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢᒚ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡᒛ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢᒛ"), Demeanor.StringEncryptor.a("ᒚᒙᒙᒎ"));
                    break;
                case SvgParameters.SvgGradientType.HorizontalCenter:
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡᒚ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢᒚ"), Demeanor.StringEncryptor.a("ᒚᒙᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡᒛ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢᒛ"), Demeanor.StringEncryptor.a("ᒞᒙᒎ"));
                    break;
                case SvgParameters.SvgGradientType.VerticalCenter:
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡᒚ"), Demeanor.StringEncryptor.a("ᒚᒙᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢᒚ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡᒛ"), Demeanor.StringEncryptor.a("ᒞᒙᒎ"));
                    xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢᒛ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
                    break;
                default:
                    throw new InvalidOperationException(Demeanor.StringEncryptor.a("ᒼᒿᒰᒉᒰᓛᓊᓙᓑᓒᓌᓜᒉᓘᓋᓓᓎᓌᓝᒉᒖᒉᒰᓛᓊᓍᓒᓎᓗᓝᒉᓝᓢᓙᓎᒉᓒᓜᒉᓗᓘᓝᒉᓍᓎᓏᓒᓗᓎᓍᒗ"));
            }

            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a("ᓜᓝᓘᓙ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓘᓏᓏᓜᓎᓝ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓜᓝᓘᓙᒖᓌᓘᓕᓘᓛ"), GetColorString(clr1));
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a("ᓜᓝᓘᓙ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓘᓏᓏᓜᓎᓝ"), Demeanor.StringEncryptor.a("ᒚᒙᒙᒎ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓜᓝᓘᓙᒖᓌᓘᓕᓘᓛ"), GetColorString(clr2));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Variant driven by a LinearGradientBrush: the four coordinate attributes take the brush
        /// rectangle's top-left and bottom-right corners through GetX and GetY, with a fixed
        /// gradient transform and stops from the first two LinearColors.
        /// </summary>
        private void WriteLinearGradient(string nm, LinearGradientBrush brush)
        {
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a("ᓍᓎᓏᓜ"));
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a("ᓕᓒᓗᓎᓊᓛᒰᓛᓊᓍᓒᓎᓗᓝ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓒᓍ"), nm);
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓐᓛᓊᓍᓒᓎᓗᓝᒾᓗᓒᓝᓜ"), Demeanor.StringEncryptor.a("ᓞᓜᓎᓛᒼᓙᓊᓌᓎᒸᓗᒾᓜᓎ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓜᓙᓛᓎᓊᓍᒶᓎᓝᓑᓘᓍ"), Demeanor.StringEncryptor.a("ᓛᓎᓏᓕᓎᓌᓝ"));

            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡᒚ"), GetX((double)brush.Rectangle.X));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢᒚ"), GetY((double)brush.Rectangle.Y));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡᒛ"), GetX((double)(brush.Rectangle.X + brush.Rectangle.Width)));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢᒛ"), GetY((double)(brush.Rectangle.Y + brush.Rectangle.Height)));

            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓐᓛᓊᓍᓒᓎᓗᓝᒽᓛᓊᓗᓜᓏᓘᓛᓖ"), Demeanor.StringEncryptor.a("ᓛᓘᓝᓊᓝᓎᒑᒢᒙᒒ"));

            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a("ᓜᓝᓘᓙ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓘᓏᓏᓜᓎᓝ"), Demeanor.StringEncryptor.a("ᒙᒎ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓜᓝᓘᓙᒖᓌᓘᓕᓘᓛ"), GetColorString(brush.LinearColors[0]));
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a("ᓜᓝᓘᓙ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓘᓏᓏᓜᓎᓝ"), Demeanor.StringEncryptor.a("ᒚᒙᒙᒎ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓜᓝᓘᓙᒖᓌᓘᓕᓘᓛ"), GetColorString(brush.LinearColors[1]));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes a clip definition holding one rectangle at the current position in the document,
        /// and makes every later BeginShape reference it until ResetClip. Each call gets a new id
        /// from clipCount. Text and images do not pass through BeginShape, so they never get the
        /// clip reference.
        /// </summary>
        public void SetClip(RectangleF rect)
        {
            clipCount++;
            hasClipRegion = true;
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a("ᓌᓕᓒᓙᒹᓊᓝᓑ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓒᓍ"), Demeanor.StringEncryptor.a("ᒬᓑᓊᓛᓝᒬᓕᓒᓙᒲᒭ") + clipCount);
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓌᓕᓒᓙᒹᓊᓝᓑᒾᓗᓒᓝᓜ"), Demeanor.StringEncryptor.a("ᓞᓜᓎᓛᒼᓙᓊᓌᓎᒸᓗᒾᓜᓎ"));
            xmlWriter.WriteStartElement(Demeanor.StringEncryptor.a("ᓛᓎᓌᓝ"));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓡ"), GetX(rect));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓢ"), GetY(rect));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓠᓒᓍᓝᓑ"), GetWidth(rect));
            xmlWriter.WriteAttributeString(Demeanor.StringEncryptor.a("ᓑᓎᓒᓐᓑᓝ"), GetHeight(rect));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Only stops later shapes from referencing the clip; the definition already written stays,
        /// and clipCount is kept so the next SetClip gets a new id.
        /// </summary>
        public void ResetClip()
        {
            hasClipRegion = false;
        }


    }
}
