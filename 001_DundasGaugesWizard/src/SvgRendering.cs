using Dundas.Gauges.WinControl;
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
    /// Turns drawing calls into SVG elements written to one XmlTextWriter. Open must be called
    /// first and Close last. Every Draw and Fill call writes its elements at the writer's current
    /// position, so the calls must stay in order.
    /// </summary>
    internal class SvgRendering : ChartParameters
    {
        #region Fields

        internal XmlTextWriter xmlWriter;
        private int gradientCount = 0;
        private int clipCount = 0;
        private bool selectionOpen = false;
        private string gradientId = string.Empty;
        private float[] savedTransform = new float[6];
        private bool shapeAntiAlias = false;
        internal bool textAntiAlias = false;
        private bool transformGroupOpen = false;
        private string selectionTitle = string.Empty;
        private string documentTitle = string.Empty;
        private bool toolTipsEnabled = false;
        private bool hasClipRegion = false; // HasClipRegion
        private bool resizable = false; // Resizable
        private string toolTipScript = StringLookup.DecodeString("ᑶᑳᑶᑳᑲᑲᓏᓞᓗᓌᓝᓒᓘᓗᒉᒽᓘᓘᓕᒽᓒᓙᓜᒑᒉᓍᓘᓌᓞᓖᓎᓗᓝᒉᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᒘᒘᒉᒽᓘᓘᓕᒉᒽᓒᓙᒉᓀᓒᓗᓍᓘᓠᑶᑳᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒉᒦᒉᓝᓑᓒᓜᒤᑶᑳᑶᑳᑲᑲᑲᒘᒘᒉᒽᓘᓘᓕᒉᒽᓒᓙᒉᒪᓝᓝᓛᓒᓋᓞᓝᓎᓜᑶᑳᑲᑲᑲᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒉᒦᒉᒚᒙᒤᑶᑳᑲᑲᑲᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓌᓊᓕᓎᒉᒦᒉᓍᓘᓌᓞᓖᓎᓗᓝᒗᓐᓎᓝᒭᓘᓌᓞᓖᓎᓗᓝᒮᓕᓎᓖᓎᓗᓝᒑᒒᒗᓐᓎᓝᒬᓞᓛᓛᓎᓗᓝᒼᓌᓊᓕᓎᒑᒒᒤᑶᑳᑲᑲᑲᒽᓘᓘᓕᒽᓒᓙᓜᒗᓝᓛᓊᓗᓜᓕᓊᓝᓎᒉᒦᒉᓍᓘᓌᓞᓖᓎᓗᓝᒗᓐᓎᓝᒭᓘᓌᓞᓖᓎᓗᓝᒮᓕᓎᓖᓎᓗᓝᒑᒒᒗᓐᓎᓝᒬᓞᓛᓛᓎᓗᓝᒽᓛᓊᓗᓜᓕᓊᓝᓎᒑᒒᒤᑶᑳᑶᑳᑲᑲᑲᒘᒘᒉᒲᓗᓒᓝᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᒬᓛᓎᓊᓝᓎᒑᒉᓍᓘᓌᓞᓖᓎᓗᓝᒉᒒᒤᑶᑳᑲᑲᑲᒪᓍᓍᒽᓒᓝᓕᓎᒮᓟᓎᓗᓝᓜᒑᒉᓍᓘᓌᓞᓖᓎᓗᓝᒗᓐᓎᓝᒭᓘᓌᓞᓖᓎᓗᓝᒮᓕᓎᓖᓎᓗᓝᒑᒒᒉᒒᒤᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᓏᓞᓗᓌᓝᓒᓘᓗᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒬᓛᓎᓊᓝᓎᒽᓘᓘᓕᒽᓒᓙᒻᓎᓌᓝᓊᓗᓐᓕᓎᒑᒉᓍᓘᓌᒉᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓟᓊᓛᒉᓛᓎᓌᓝᓊᓗᓐᓕᓎᒤᑶᑳᑶᑳᑲᑲᑲᓡᒬᓘᓘᓛᓍᓒᓗᓊᓝᓎᒉᒦᒉᒖᒚᒗᒙᒉᒘᒝᒗᒙᒉᒓᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒤᑶᑳᑲᑲᑲᓢᒬᓘᓘᓛᓍᓒᓗᓊᓝᓎᒉᒦᒉᒖᒚᒉᒓᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒤᑶᑳᑲᑲᑲᓠᓒᓍᓝᓑᒉᒦᒉᒚᒗᒙᒤᑶᑳᑲᑲᑲᓑᓎᓒᓐᓑᓝᒉᒦᒉᒚᒗᒛᒞᒉᒓᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒤᑶᑳᑶᑳᑲᑲᑲᓛᓎᓌᓝᓊᓗᓐᓕᓎᒉᒦᒉᓍᓘᓌᒗᓌᓛᓎᓊᓝᓎᒮᓕᓎᓖᓎᓗᓝᒑᒉᒌᒌᓛᓎᓌᓝᒌᒌᒉᒒᒤᑶᑳᑶᑳᑲᑲᑲᓛᓎᓌᓝᓊᓗᓐᓕᓎᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒉᒌᒌᓡᒌᒌᒕᒉᓡᒬᓘᓘᓛᓍᓒᓗᓊᓝᓎᒉᒒᒤᑶᑳᑲᑲᑲᓛᓎᓌᓝᓊᓗᓐᓕᓎᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒉᒌᒌᓢᒌᒌᒕᒉᓢᒬᓘᓘᓛᓍᓒᓗᓊᓝᓎᒉᒒᒤᑶᑳᑲᑲᑲᓛᓎᓌᓝᓊᓗᓐᓕᓎᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒉᒌᒌᓠᓒᓍᓝᓑᒌᒌᒕᒉᓠᓒᓍᓝᓑᒉᒒᒤᑶᑳᑲᑲᑲᓛᓎᓌᓝᓊᓗᓐᓕᓎᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒉᒌᒌᓑᓎᓒᓐᓑᓝᒌᒌᒕᒉᓑᓎᓒᓐᓑᓝᒉᒒᒤᑶᑳᑶᑳᑲᑲᑲᓛᓎᓌᓝᓊᓗᓐᓕᓎᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒉᒌᒌᓜᓝᓢᓕᓎᒌᒌᒕᒉᒌᒌᓜᓝᓛᓘᓔᓎᒣᓋᓕᓊᓌᓔᒤᓏᓒᓕᓕᒣᒌᓎᓍᓎᓏᓌᒛᒤᒌᒌᒉᒒᒤᑶᑳᑶᑳᑲᑲᑲᓛᓎᓝᓞᓛᓗᒉᓛᓎᓌᓝᓊᓗᓐᓕᓎᒤᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᒽᓘᓘᓕᒽᓒᓙᓜᒗᓙᓛᓘᓝᓘᓝᓢᓙᓎᒗᒬᓛᓎᓊᓝᓎᒉᒦᒉᓏᓞᓗᓌᓝᓒᓘᓗᒑᒉᓍᓘᓌᒉᒒᑶᑳᑲᑲᓤᒉᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓛᓎᓌᓝᓊᓗᓐᓕᓎᒉᒦᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒬᓛᓎᓊᓝᓎᒽᓘᓘᓕᒽᓒᓙᒻᓎᓌᓝᓊᓗᓐᓕᓎᒑᒉᓍᓘᓌᒉᒒᒤᑶᑳᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓗᓘᓍᓎᒉᒦᒉᓍᓘᓌᒗᓌᓛᓎᓊᓝᓎᒽᓎᓡᓝᒷᓘᓍᓎᒑᒉᒌᒌᒌᒌᒉᒒᒤᑶᑳᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓝᓎᓡᓝᒮᓕᓎᓖᓎᓗᓝᒉᒦᒉᓍᓘᓌᒗᓌᓛᓎᓊᓝᓎᒮᓕᓎᓖᓎᓗᓝᒑᒉᒌᒌᓝᓎᓡᓝᒌᒌᒉᒒᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓝᓎᓡᓝᒮᓕᓎᓖᓎᓗᓝᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒉᒌᒌᓜᓝᓢᓕᓎᒌᒌᒕᒉᒌᒌᓏᓘᓗᓝᒖᓏᓊᓖᓒᓕᓢᒣᒪᓛᓒᓊᓕᒤᒉᓏᓘᓗᓝᒖᓜᓒᓣᓎᒣᒌᒌᒉᒔᒉᒚᒙᒉᒔᒉᒌᒌᒤᓏᓒᓕᓕᒣᓋᓕᓊᓌᓔᒤᒌᒌᒉᒒᒤᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓝᓎᓡᓝᒮᓕᓎᓖᓎᓗᓝᒗᓊᓙᓙᓎᓗᓍᒬᓑᓒᓕᓍᒑᒉᓝᓑᓒᓜᒗᓗᓘᓍᓎᒉᒒᒤᑶᑳᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓐᓛᓘᓞᓙᒉᒦᒉᓍᓘᓌᒗᓌᓛᓎᓊᓝᓎᒮᓕᓎᓖᓎᓗᓝᒑᒉᒌᒌᓐᒌᒌᒉᒒᒕᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓐᓛᓘᓞᓙᒗᓊᓙᓙᓎᓗᓍᒬᓑᓒᓕᓍᒑᒉᓝᓑᓒᓜᒗᓛᓎᓌᓝᓊᓗᓐᓕᓎᒉᒒᒤᑶᑳᑲᑲᑲᓝᓑᓒᓜᒗᓐᓛᓘᓞᓙᒗᓊᓙᓙᓎᓗᓍᒬᓑᓒᓕᓍᒑᒉᓝᓑᓒᓜᒗᓝᓎᓡᓝᒮᓕᓎᓖᓎᓗᓝᒉᒒᒤᑶᑳᑶᑳᑲᑲᑲᓍᓘᓌᒗᓐᓎᓝᒭᓘᓌᓞᓖᓎᓗᓝᒮᓕᓎᓖᓎᓗᓝᒑᒒᒗᓊᓙᓙᓎᓗᓍᒬᓑᓒᓕᓍᒑᒉᓝᓑᓒᓜᒗᓐᓛᓘᓞᓙᒉᒒᒤᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓊᓛᓝᒉᒦᒉᓏᓞᓗᓌᓝᓒᓘᓗᒉᒽᓒᓝᓕᓎᓈᒪᓌᓝᓒᓟᓊᓝᓎᒑᓎᓟᓝᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓒᓏᒉᒑᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒉᒦᒦᒉᓗᓞᓕᓕᒒᑶᑳᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᓟᓊᓛᒉᒉᓡᒉᒦᒉᒑᓎᓟᓝᒗᓐᓎᓝᒬᓕᓒᓎᓗᓝᓁᒑᒒᒉᒖᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓝᓛᓊᓗᓜᓕᓊᓝᓎᒗᓐᓎᓝᓁᒑᒒᒒᒘᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓌᓊᓕᓎᒉᒔᒉᒉᒙᒗᒛᒞᒓᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒕᑶᑳᑲᑲᑲᑲᓢᒉᒦᒉᒑᓎᓟᓝᒗᓐᓎᓝᒬᓕᓒᓎᓗᓝᓂᒑᒒᒉᒖᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓝᓛᓊᓗᓜᓕᓊᓝᓎᒗᓐᓎᓝᓂᒑᒒᒒᒘᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓌᓊᓕᓎᒉᒖᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒤᑶᑳᑶᑳᑲᑲᑲᑲᓍᓘᓌᒉᒦᒉᓎᓟᓝᒗᓐᓎᓝᒽᓊᓛᓐᓎᓝᒑᒒᒗᓐᓎᓝᒸᓠᓗᓎᓛᒭᓘᓌᓞᓖᓎᓗᓝᒑᒒᒤᑶᑳᑲᑲᑲᑲᒼᒿᒰᒻᓘᓘᓝᒉᒦᒉᓍᓘᓌᒗᓐᓎᓝᒭᓘᓌᓞᓖᓎᓗᓝᒮᓕᓎᓖᓎᓗᓝᒑᒒᒤᑶᑳᑲᑲᑲᑲᓜᓟᓐᓀᒉᒦᒉᓙᓊᓛᓜᓎᒲᓗᓝᒑᒼᒿᒰᒻᓘᓘᓝᒗᓐᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒌᒌᓠᓒᓍᓝᓑᒌᒌᒒᒒᒤᑶᑳᑲᑲᑲᑲᓜᓟᓐᒱᒉᒦᒉᓙᓊᓛᓜᓎᒲᓗᓝᒑᒼᒿᒰᒻᓘᓘᓝᒗᓐᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒌᒌᓑᓎᓒᓐᓑᓝᒌᒌᒒᒒᒤᑶᑳᑲᑲᑲᑲᑲᑲᑲᑲᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒉᒦᒉᓎᓟᓝᒗᓐᓎᓝᒬᓞᓛᓛᓎᓗᓝᒽᓊᓛᓐᓎᓝᒑᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒗᓛᓎᓖᓘᓟᓎᒮᓟᓎᓗᓝᒵᓒᓜᓝᓎᓗᓎᓛᒑᒌᒌᓖᓘᓞᓜᓎᓘᓟᓎᓛᒌᒌᒕᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓊᓛᓝᒕᒉᓏᓊᓕᓜᓎᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒗᓊᓍᓍᒮᓟᓎᓗᓝᒵᓒᓜᓝᓎᓗᓎᓛᒑᒌᒌᓖᓘᓞᓜᓎᓘᓞᓝᒌᒌᒕᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓘᓙᒕᒉᓏᓊᓕᓜᓎᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓗᓘᓍᓎᒗᓜᓎᓝᒷᓘᓍᓎᒿᓊᓕᓞᓎᒑᒽᓎᓡᓝᒸᓏᒑᒰᓎᓝᒽᓘᓘᓕᒽᓒᓙᒑᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒒᒒᒒᒤᑶᑳᑲᑲᑲᑲᑶᑳᑲᑲᑲᑲᓛᓎᓌᓝᓀᓒᓍᓝᓑᒉᒦᒉᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓝᓎᓡᓝᒮᓕᓎᓖᓎᓗᓝᒗᓐᓎᓝᒬᓘᓖᓙᓞᓝᓎᓍᒽᓎᓡᓝᒵᓎᓗᓐᓝᓑᒑᒒᒉᒔᒉᒙᒗᒞᒉᒓᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒤᑶᑳᑲᑲᑲᑲᓛᓎᓌᓝᒱᓎᓒᓐᓑᓝᒉᒦᒉᒚᒗᒛᒞᒉᒓᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒤᑶᑳᑶᑳᑲᑲᑲᑲᓒᓏᒑᒉᓜᓟᓐᓀᒉᒥᒉᓡᒉᒔᒉᓛᓎᓌᓝᓀᓒᓍᓝᓑᒉᒒᑶᑳᑲᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᑲᓡᒉᒦᒉᓜᓟᓐᓀᒉᒖᒉᓛᓎᓌᓝᓀᓒᓍᓝᓑᒤᑶᑳᑲᑲᑲᑲᓦᑶᑳᑶᑳᑲᑲᑲᑲᓒᓏᒑᒉᓜᓟᓐᒱᒉᒥᒉᓢᒉᒔᒉᓛᓎᓌᓝᒱᓎᓒᓐᓑᓝᒉᒒᑶᑳᑲᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᑲᓢᒉᒦᒉᓜᓟᓐᒱᒉᒖᒉᓛᓎᓌᓝᒱᓎᓒᓐᓑᓝᒤᑶᑳᑲᑲᑲᑲᓦᑶᑳᑶᑳᑲᑲᑲᑲᓒᓏᒑᒉᓢᒉᒥᒉᓛᓎᓌᓝᒱᓎᓒᓐᓑᓝᒉᒒᑶᑳᑲᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᑲᓢᒉᒦᒉᒝᒉᒓᒉᓛᓎᓌᓝᒱᓎᓒᓐᓑᓝᒤᑶᑳᑲᑲᑲᑲᓦᑶᑳᑶᑳᑲᑲᑲᑲᓒᓏᒑᒉᓡᒉᒥᒉᒙᒉᒒᑶᑳᑲᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᑲᓡᒉᒦᒉᒙᒤᑶᑳᑲᑲᑲᑲᓦᑶᑳᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓛᓎᓌᓝᓊᓗᓐᓕᓎᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒌᒌᓠᓒᓍᓝᓑᒌᒌᒕᒉᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓝᓎᓡᓝᒮᓕᓎᓖᓎᓗᓝᒗᓐᓎᓝᒬᓘᓖᓙᓞᓝᓎᓍᒽᓎᓡᓝᒵᓎᓗᓐᓝᓑᒑᒒᒉᒔᒉᒙᒗᒞᒓᒽᓘᓘᓕᒽᓒᓙᓜᒗᓜᓒᓣᓎᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓐᓛᓘᓞᓙᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒌᒌᓝᓛᓊᓗᓜᓏᓘᓛᓖᒌᒌᒕᒉᒌᒌᓝᓛᓊᓗᓜᓕᓊᓝᓎᒑᒌᒌᒉᒔᒉᓡᒉᒔᒉᒌᒌᒕᒌᒌᒉᒔᒉᓢᒉᒔᒉᒌᒌᒒᒌᒌᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓐᓛᓘᓞᓙᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒌᒌᓟᓒᓜᓒᓋᓒᓕᓒᓝᓢᒌᒌᒕᒉᒌᒌᓟᓒᓜᓒᓋᓕᓎᒌᒌᒒᒤᑶᑳᑲᑲᑲᓦᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓘᓙᒉᒦᒉᓏᓞᓗᓌᓝᓒᓘᓗᒉᒽᓒᓝᓕᓎᓈᒹᓊᓜᓜᓒᓟᓊᓝᓎᒑᓎᓟᓝᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓒᓏᒉᒑᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒉᒊᒦᒉᓗᓞᓕᓕᒒᑶᑳᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓐᓛᓘᓞᓙᒗᓜᓎᓝᒪᓝᓝᓛᓒᓋᓞᓝᓎᒑᒌᒌᓟᓒᓜᓒᓋᓒᓕᓒᓝᓢᒌᒌᒕᒉᒌᒌᓑᓒᓍᓍᓎᓗᒌᒌᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒗᓛᓎᓖᓘᓟᓎᒮᓟᓎᓗᓝᒵᓒᓜᓝᓎᓗᓎᓛᒑᒌᒌᓖᓘᓞᓜᓎᓘᓞᓝᒌᒌᒕᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓘᓙᒕᒉᓏᓊᓕᓜᓎᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒗᓊᓍᓍᒮᓟᓎᓗᓝᒵᓒᓜᓝᓎᓗᓎᓛᒑᒌᒌᓖᓘᓞᓜᓎᓘᓟᓎᓛᒌᒌᒕᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓊᓛᓝᒕᒉᓏᓊᓕᓜᓎᒒᒤᑶᑳᑲᑲᑲᑲᓠᓒᓗᓍᓘᓠᒗᓜᓟᓐᒽᓘᓘᓕᒽᓒᓙᒗᓎᓕᓎᓖᓎᓗᓝᒉᒦᒉᓗᓞᓕᓕᒤᑶᑳᑲᑲᑲᓦᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᒽᓘᓘᓕᒽᓒᓙᓜᒗᒻᓎᓐᓒᓜᓝᓎᓛᒉᒦᒉᓏᓞᓗᓌᓝᓒᓘᓗᒉᒽᓒᓝᓕᓎᓈᒻᓎᓐᓒᓜᓝᓎᓛᒑᓎᓕᓎᓖᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓒᓏᒉᒑᒰᓎᓝᒽᓘᓘᓕᒽᓒᓙᒑᓎᓕᓎᓖᒒᒉᒊᒦᒉᓗᓞᓕᓕᒒᑶᑳᑲᑲᑲᑲᓎᓕᓎᓖᒗᓊᓍᓍᒮᓟᓎᓗᓝᒵᓒᓜᓝᓎᓗᓎᓛᒑᒌᒌᓖᓘᓞᓜᓎᓘᓟᓎᓛᒌᒌᒕᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓊᓛᓝᒕᒉᓏᓊᓕᓜᓎᒒᒤᑶᑳᑲᑲᓦᑶᑳᑲᑲᑶᑳᑲᑲᓏᓞᓗᓌᓝᓒᓘᓗᒉᒰᓎᓝᒽᓘᓘᓕᒽᓒᓙᒑᒉᓜᓟᓐᒹᓛᓒᓖᓒᓝᓒᓟᓎᓜᒉᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓟᓊᓛᒉᓎᓕᓎᓖᓎᓗᓝᒉᒦᒉᓜᓟᓐᒹᓛᓒᓖᓒᓝᓒᓟᓎᓜᒗᓐᓎᓝᒬᓑᓒᓕᓍᒷᓘᓍᓎᓜᒑᒒᒤᑶᑳᑶᑳᑲᑲᑲᓏᓘᓛᒉᒑᒉᓒᓝᓎᓖᒲᓗᓍᓎᓡᒉᒦᒉᒙᒤᒉᓒᓝᓎᓖᒲᓗᓍᓎᓡᒉᒥᒉᓎᓕᓎᓖᓎᓗᓝᒗᓐᓎᓝᒵᓎᓗᓐᓝᓑᒑᒒᒤᒉᓒᓝᓎᓖᒲᓗᓍᓎᓡᒔᒔᒉᒒᑶᑳᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᓒᓏᒉᒑᒉᓎᓕᓎᓖᓎᓗᓝᒗᓒᓝᓎᓖᒑᒉᓒᓝᓎᓖᒲᓗᓍᓎᓡᒉᒒᒗᓐᓎᓝᒷᓘᓍᓎᒽᓢᓙᓎᒑᒒᒉᒦᒦᒉᒚᒉᒏᒏᒉᓎᓕᓎᓖᓎᓗᓝᒗᓒᓝᓎᓖᒑᒉᓒᓝᓎᓖᒲᓗᓍᓎᓡᒉᒒᒗᓐᓎᓝᒷᓘᓍᓎᒷᓊᓖᓎᒑᒒᒉᒦᒦᒉᒌᒌᓝᓒᓝᓕᓎᒌᒌᒉᒒᑶᑳᑲᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᑲᓛᓎᓝᓞᓛᓗᒉᓎᓕᓎᓖᓎᓗᓝᒗᓒᓝᓎᓖᒑᒉᓒᓝᓎᓖᒲᓗᓍᓎᓡᒉᒒᒤᑶᑳᑲᑲᑲᑲᓦᑶᑳᑲᑲᑲᓦᑶᑳᑶᑳᑲᑲᑲᓛᓎᓝᓞᓛᓗᒉᓗᓞᓕᓕᒤᑶᑳᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᓏᓞᓗᓌᓝᓒᓘᓗᒉᒽᓎᓡᓝᒸᓏᒑᓎᓕᓎᓖᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓟᓊᓛᒉᓌᓑᓒᓕᓍᓜᒉᒦᒉᓎᓕᓎᓖᒉᒨᒉᓎᓕᓎᓖᒗᓐᓎᓝᒬᓑᓒᓕᓍᒷᓘᓍᓎᓜᒑᒒᒉᒣᒉᓗᓞᓕᓕᒤᑶᑳᑶᑳᑲᑲᑲᓏᓘᓛᒉᒑᓟᓊᓛᒉᓒᒦᒙᒤᒉᓌᓑᓒᓕᓍᓜᒉᒏᒏᒉᓒᒥᓌᓑᓒᓕᓍᓜᒗᓐᓎᓝᒵᓎᓗᓐᓝᓑᒑᒒᒤᒉᓒᒔᒔᒒᑶᑳᑲᑲᑲᑲᓒᓏᒉᒑᓌᓑᓒᓕᓍᓜᒗᓒᓝᓎᓖᒑᓒᒒᒗᓐᓎᓝᒷᓘᓍᓎᒽᓢᓙᓎᒑᒒᒉᒦᒦᒉᒜᒒᑶᑳᑲᑲᑲᑲᑲᓛᓎᓝᓞᓛᓗᒉᓌᓑᓒᓕᓍᓜᒗᓒᓝᓎᓖᒑᓒᒒᒗᓐᓎᓝᒷᓘᓍᓎᒿᓊᓕᓞᓎᒑᒒᒤᑶᑳᒉᒉᒉᑶᑳᑲᑲᑲᓛᓎᓝᓞᓛᓗᒉᒌᒌᒌᒌᒤᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᓏᓞᓗᓌᓝᓒᓘᓗᒉᒪᓍᓍᒽᓒᓝᓕᓎᒮᓟᓎᓗᓝᓜᒑᓎᓕᓎᓖᒒᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓟᓊᓛᒉᓌᓑᓒᓕᓍᓜᒉᒦᒉᓎᓕᓎᓖᒗᓐᓎᓝᒬᓑᓒᓕᓍᒷᓘᓍᓎᓜᒑᒒᒤᑶᑳᑶᑳᑲᑲᑲᓏᓘᓛᒉᒑᓟᓊᓛᒉᓒᒦᒙᒤᒉᓒᒥᓌᓑᓒᓕᓍᓜᒗᓐᓎᓝᒵᓎᓗᓐᓝᓑᒑᒒᒤᒉᓒᒔᒔᒒᑶᑳᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᓒᓏᒉᒑᓌᓑᓒᓕᓍᓜᒗᓒᓝᓎᓖᒑᓒᒒᒗᓐᓎᓝᒷᓘᓍᓎᒽᓢᓙᓎᒑᒒᒉᒦᒦᒉᒚᒒᑶᑳᑲᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᑲᒪᓍᓍᒽᓒᓝᓕᓎᒮᓟᓎᓗᓝᓜᒑᓌᓑᓒᓕᓍᓜᒗᓒᓝᓎᓖᒑᓒᒒᒒᒤᑶᑳᑲᑲᑲᑲᓦᑶᑳᑲᑲᑲᓦᑶᑳᑶᑳᑲᑲᑲᓒᓏᒉᒑᒉᒰᓎᓝᒽᓘᓘᓕᒽᓒᓙᒑᓎᓕᓎᓖᒒᒉᒊᒦᒉᓗᓞᓕᓕᒉᒒᑶᑳᑲᑲᑲᓤᑶᑳᑲᑲᑲᑲᓎᓕᓎᓖᒗᓊᓍᓍᒮᓟᓎᓗᓝᒵᓒᓜᓝᓎᓗᓎᓛᒑᒉᒌᒌᓖᓘᓞᓜᓎᓘᓟᓎᓛᒌᒌᒕᒉᒽᓘᓘᓕᒽᓒᓙᓜᒗᒼᓝᓊᓛᓝᒕᒉᓏᓊᓕᓜᓎᒉᒒᒤᑶᑳᑲᑲᑲᓦᑶᑳᑲᑲᓦᑶᑳᑶᑳᑲᑲᓏᓞᓗᓌᓝᓒᓘᓗᒉᒵᓘᓊᓍᒱᓊᓗᓍᓕᓎᓛᒑᒉᓎᓟᓎᓗᓝᒉᒒᒉᑶᑳᑲᑲᓤᑶᑳᑲᑲᑲᓗᓎᓠᒉᒽᓘᓘᓕᒽᓒᓙᓜᒑᒉᓎᓟᓎᓗᓝᒗᓐᓎᓝᒽᓊᓛᓐᓎᓝᒑᒒᒗᓐᓎᓝᒸᓠᓗᓎᓛᒭᓘᓌᓞᓖᓎᓗᓝᒑᒒᒉᒒᒤᑶᑳᑲᑲᓦᑶᑳᑲᑶᑳ");
        private string defaultScript = StringLookup.DecodeString("ᑶᑳᑶᑳᑲᑲᓏᓞᓗᓌᓝᓒᓘᓗᒉᒵᓘᓊᓍᒱᓊᓗᓍᓕᓎᓛᒑᒉᓎᓟᓎᓗᓝᒉᒒᒉᑶᑳᑲᑲᓤᑶᑳᑲᑲᓦᑶᑳᑲᑶᑳ");

        #endregion

        #region Constructor / destructors

        public SvgRendering()
        {
        }

        #endregion

        /// <summary>
        /// Opens the document with every extra option off, so the picture gets a fixed size.
        /// </summary>
        public void Open(XmlTextWriter svgWriter, Size pictureSize)
        {
            Open(svgWriter, pictureSize, new SvgOpenParameters(false,false,false));
        }
        
        /// <summary>
        /// Must be called before Open, because Open writes the title element only once, right after
        /// the root element's attributes.
        /// </summary>
        public void SetTitle(string title)
        {
            documentTitle = title;
        }


        /// <summary>
        /// Writes the XML declaration, a comment and the root element with its size attributes. The
        /// root element stays open until Close.
        /// </summary>
        public void Open(XmlTextWriter svgWriter, Size pictureSize, SvgOpenParameters extraParameters)
        {
            
            xmlWriter = svgWriter;
            // This is assigned before the null check, so a failed Open still leaves this flag set
            // from the parameters.
            toolTipsEnabled = extraParameters.toolTipsEnabled;
            // A null writer or a non-positive size throws before anything is written, so a
            // rejected call leaves the writer untouched.
            if (svgWriter == null)
                throw new ArgumentException(
                    StringLookup.DecodeString(
                        "ᒼᓟᓐᒉᒰᓛᓊᓙᓑᓒᓌᓜᒉᒸᓋᓓᓎᓌᓝᒉᒖᒉᒲᓗᓟᓊᓕᓒᓍᒉᒽᓎᓡᓝᒉᓀᓛᓒᓝᓎᓛᒗ"),
                    StringLookup.DecodeString("ᓜᓟᓐᓀᓛᓒᓝᓎᓛ"));
            if (pictureSize.IsEmpty || pictureSize.Width <= 0 || pictureSize.Height <= 0)
                throw new ArgumentException(
                    StringLookup.DecodeString(
                        "ᒼᓟᓐᒉᒰᓛᓊᓙᓑᓒᓌᓜᒉᒸᓋᓓᓎᓌᓝᒉᒖᒉᒲᓗᓟᓊᓕᓒᓍᒉᒼᒿᒰᒉᒹᓒᓌᓝᓞᓛᓎᒉᒼᓒᓣᓎᒗ"),
                    StringLookup.DecodeString("ᓙᓒᓌᓝᓞᓛᓎᒼᓒᓣᓎ"));


            // Set Parameters
            PictureSize = pictureSize;

            // Write XML parameters
            xmlWriter.WriteStartDocument();
            // Formatting is set after WriteStartDocument and before the first element, so the
            // whole body is indented.
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteComment(StringLookup.DecodeString(
            "ᒭᓞᓗᓍᓊᓜᒉᒼᓘᓏᓝᓠᓊᓛᓎᒉᒼᒿᒰᒉᓌᓘᓗᓟᓎᓛᓝᓎᓛ"));
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓜᓟᓐ"));
            
            // A resizable picture gets a view box instead of a fixed width and height. The view
            // box is based at zero and uses PictureSize, so a 300 x 200 size gives a 300 by 200
            // view box that scales to its container.
            if (extraParameters.resizable)
            {
                // The aspect-ratio attribute is written only when the ratio is not kept, so the
                // view box may then stretch on each axis on its own.
                if (!extraParameters.preserveAspectRatio)
                    xmlWriter.WriteAttributeString(
                    StringLookup.DecodeString(
                    "ᓙᓛᓎᓜᓎᓛᓟᓎᒪᓜᓙᓎᓌᓝᒻᓊᓝᓒᓘ"),
                    StringLookup.DecodeString(
                    "ᓗᓘᓗᓎ"));
                xmlWriter.WriteAttributeString(
                StringLookup.DecodeString(
                "ᓟᓒᓎᓠᒫᓘᓡ"),
                StringLookup.DecodeString(
                "ᒙᒉᒙᒉ") + PictureSize.Width.ToString() + StringLookup.DecodeString(
                "ᒉ") + PictureSize.Height.ToString());
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                "ᓡᓖᓕᒣᓜᓙᓊᓌᓎ"),
                StringLookup.DecodeString(
                "ᓙᓛᓎᓜᓎᓛᓟᓎ"));
                // Resizable output turns tooltips off. BeginSvgSelection checks this flag and then
                // never turns them back on.
                resizable = true;
                toolTipsEnabled = false;
            }
            else
            {
                // With a fixed size, the width and height are written as whole numbers from
                // PictureSize.
                xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓠᓒᓍᓝᓑ"), PictureSize.Width.ToString());
                xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓑᓎᓒᓐᓑᓝ"), PictureSize.Height.ToString());
            }
            // The root element always gets this event attribute. Close always writes a script
            // block, with or without tooltips, and that block defines the handler.
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓘᓗᓕᓘᓊᓍ"),
            StringLookup.DecodeString(
            "ᒵᓘᓊᓍᒱᓊᓗᓍᓕᓎᓛᒑᓎᓟᓝᒒ"));



            // The title is written only if SetTitle gave a non-empty string before Open.
            if (documentTitle.Length > 0)
            {
                xmlWriter.WriteStartElement(StringLookup.DecodeString("ᓝᓒᓝᓕᓎ"));
                xmlWriter.WriteString(documentTitle);
                xmlWriter.WriteEndElement();

            }
        }
        
        /// <summary>
        /// Guards every drawing call. It throws InvalidOperationException if Open has not set the
        /// writer, and ArgumentException if PictureSize is empty or not positive on either axis.
        /// </summary>
        internal void CheckOpen()
        {
            if (xmlWriter == null)
                throw new InvalidOperationException(
                    StringLookup.DecodeString(
                        "ᒼᓟᓐᒉᒰᓛᓊᓙᓑᓒᓌᓜᒉᒸᓋᓓᓎᓌᓝᒉᒖᒉᒼᓟᓐᒉᒸᓞᓝᓙᓞᓝᒉᓀᓛᓒᓝᓎᓛᒉᓒᓜᒉᓗᓞᓕᓕᒗ"));
            // These are the same rules Open applies. Each nested check must pass in turn before
            // the method returns normally.
            if (!PictureSize.IsEmpty)
                if (PictureSize.Width > 0)
                    if (PictureSize.Height > 0)
                        return;

            throw new ArgumentException(
                    StringLookup.DecodeString(
                        "ᒼᓟᓐᒉᒰᓛᓊᓙᓑᓒᓌᓜᒉᒸᓋᓓᓎᓌᓝᒉᒖᒉᒲᓗᓟᓊᓕᓒᓍᒉᒼᒿᒰᒉᒹᓒᓌᓝᓞᓛᓎᒉᒼᓒᓣᓎᒗ"),
                    StringLookup.DecodeString("ᓙᓒᓌᓝᓞᓛᓎᒼᓒᓣᓎ"));

        }

        /// <summary>
        /// Finishes the document. It writes one script element, closes any transform group still
        /// open, ends the document, then flushes and closes the writer. The writer cannot be used
        /// after this.
        /// </summary>
        public void Close()
        {
            // The script is chosen when Close runs. Any selection with a title (when not
            // resizable) or an Open with tooltips turned on gets the tooltip script.
            if (toolTipsEnabled)
            {
                // The script is stored with a two-character placeholder that is swapped for a
                // single character before it is written. The result is assigned back to the field,
                // so a second Close would find nothing to replace.
                toolTipScript = toolTipScript.Replace(StringLookup.DecodeString("ᒌᒌ"), StringLookup.DecodeString("ᒋ"));
                xmlWriter.WriteStartElement(StringLookup.DecodeString("ᓜᓌᓛᓒᓙᓝ"));
                // The script is written as CDATA so its characters are not escaped as XML text.
                xmlWriter.WriteCData(toolTipScript);
                xmlWriter.WriteEndElement();
            }
            else
            {
                defaultScript = defaultScript.Replace(StringLookup.DecodeString("ᒌᒌ"), StringLookup.DecodeString("ᒋ"));
                xmlWriter.WriteStartElement(StringLookup.DecodeString("ᓜᓌᓛᓒᓙᓝ"));
                xmlWriter.WriteCData(defaultScript);
                xmlWriter.WriteEndElement();
            }
            // The last transform group opened by WriteTransform is still open here and must be
            // closed before WriteEndDocument. Otherwise the nesting of the elements would not
            // match.
            if (transformGroupOpen)
                xmlWriter.WriteEndElement();

            // Write End Tags
            xmlWriter.WriteEndDocument();
            // Flush comes before Close so that buffered output reaches the underlying stream.
            xmlWriter.Flush();
            xmlWriter.Close();
        }

        /// <summary>
        /// Writes a stroked line inside its own group element. BeginShape opens the group and
        /// EndShape closes it.
        /// </summary>
        public void DrawLine(PointF point1, PointF point2)
        {
            CheckOpen();
            BeginShape(false, true);
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓕᓒᓗᓎ"));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓡᒚ"),
            GetX(point1));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓢᒚ"),
            GetY(point1));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓡᒛ"),
            GetX(point2));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓢᒛ"),
            GetY(point2));
            // The extra rendering hint goes only on lines that are exactly horizontal or vertical,
            // and only when no transform is in effect. A rotated or scaled axis-aligned line does
            // not get it.
            if ((point1.X == point2.X) || (point1.Y == point2.Y))
                if (IsTransformIdentity())
                xmlWriter.WriteAttributeString(
                StringLookup.DecodeString(
                "ᓜᓑᓊᓙᓎᒖᓛᓎᓗᓍᓎᓛᓒᓗᓐ"),
                StringLookup.DecodeString(
                "ᓘᓙᓝᓒᓖᓒᓣᓎᒼᓙᓎᓎᓍ"));
            // The title child must come before the element is ended, so that the title belongs to
            // this element.
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
            EndShape();
        }

        /// <summary>
        /// Writes a list of points as an open polyline. An empty array gives an empty points
        /// attribute.
        /// </summary>
        public void DrawLines(PointF[] points)
        {
            CheckOpen();			
        
            BeginShape(false, true);
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓙᓘᓕᓢᓕᓒᓗᓎ"));
            // Each point adds "x,y" followed by a separator. Two points therefore give four
            // numbers and two separators, including one trailing separator after the last point.
            string p = string.Empty;
            foreach (PointF point in points)
            {
                p += GetX(point) + StringLookup.DecodeString(
                    "ᒕ") + GetY(point) + StringLookup.DecodeString(
                    "ᒉ");
            }
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓙᓘᓒᓗᓝᓜ"),
            p);
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
            EndShape();
        }

        /// <summary>
        /// Stroke-only rectangle. CheckOpen runs inside WriteRectangle, after BeginShape has
        /// already used the writer.
        /// </summary>
        public void DrawRectangle(RectangleF rect)
        {
            BeginShape(false, true);
            WriteRectangle(rect);
            EndShape();
        }
        
        /// <summary>
        /// Shared by the draw and fill versions. The caller must have opened the shape group with
        /// BeginShape, and this method writes only the inner element.
        /// </summary>
        private void WriteRectangle(RectangleF rect)
        {
            CheckOpen();
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓛᓎᓌᓝ"));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓡ"),
            GetX(rect));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓢ"),
            GetY(rect));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓠᓒᓍᓝᓑ"),
            GetWidth(rect));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓑᓎᓒᓐᓑᓝ"),
            GetHeight(rect));
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Stroke-only polygon. It follows the same nesting as DrawRectangle.
        /// </summary>
        public void DrawPolygon(PointF[] points)
        {
            BeginShape(false, true);
            WritePolygon(points);
            EndShape();
        }

        /// <summary>
        /// The point string is built the same way as in DrawLines. The closed element type joins
        /// the last point back to the first.
        /// </summary>
        private void WritePolygon(PointF[] points)
        {
            CheckOpen();
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓙᓘᓕᓢᓐᓘᓗ"));
            string p = string.Empty;
            foreach (PointF point in points)
            {
                p += GetX(point) + StringLookup.DecodeString(
                    "ᒕ") + GetY(point) + StringLookup.DecodeString(
                    "ᒉ");
            }
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓙᓘᓒᓗᓝᓜ"),
            p);
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Builds the arc from GDI+ geometry. The first and last flattened path points are the
        /// arc's end points.
        /// </summary>
        public void DrawArc(RectangleF rect, float startAngle, float sweepAngle)
        {
            CheckOpen();
            BeginShape(false, true);
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓙᓊᓝᓑ"));	
            
            // The path is used only to find the end points. An empty path would make index zero
            // throw.
            GraphicsPath p = new GraphicsPath();
            p.AddArc(rect, startAngle, sweepAngle);
            PointF pt1 = p.PathPoints[0];
            PointF pt2 = p.PathPoints[p.PathPoints.Length - 1];
            int flagA = 0;
            // The large-arc flag is 1 only when the sweep is over 180 degrees. A sweep of exactly
            // 180 uses 0. Negative sweeps keep 0 and the sweep flag does not change, so the
            // direction is fixed.
            if (sweepAngle > 180)
                flagA = 1;
            string d = string.Empty; 
            d = StringLookup.DecodeString(
                "ᒶ") + GetX(pt1) + StringLookup.DecodeString(
                "ᒕ") + GetY(pt1);
            // The radii are half the rectangle's size. A 100 x 60 rectangle gives radii 50 and 30.
            d += StringLookup.DecodeString(
                "ᒉᓊ") + GetX(rect.Width / 2) + StringLookup.DecodeString(
                "ᒕ") + GetY(rect.Height / 2);
            d += StringLookup.DecodeString(
                "ᒉᒙᒕ") + flagA + StringLookup.DecodeString(
                "ᒕᒚᒉ");
            // The end point is written as an offset from the start, so the arc command must be the
            // relative form.
            d += GetX(pt2.X - pt1.X) + StringLookup.DecodeString(
                "ᒕ") + GetY(pt2.Y - pt1.Y);
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓍ"),d);
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
            EndShape();
        }

        /// <summary>
        /// Writes a stroked pie. The WriteEndElement after WritePie closes the group that
        /// BeginShape opened.
        /// </summary>
        public void DrawPie(RectangleF rect, float startAngle, float sweepAngle)
        {
            CheckOpen();
            BeginShape(false, true);
            WritePie(rect, startAngle, sweepAngle);
            xmlWriter.WriteEndElement();
        }
        
        /// <summary>
        /// Builds a closed wedge: move to the centre, a relative line to the arc start, the arc,
        /// then a relative line back to the centre.
        /// </summary>
        private void WritePie(RectangleF rect, float startAngle, float sweepAngle)
        {
            CheckOpen();
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓙᓊᓝᓑ"));
            

            GraphicsPath p = new GraphicsPath ();
            p.AddArc(rect, startAngle, sweepAngle);
            PointF pt1 = p.PathPoints[0];
            PointF pt2 = p.PathPoints[p.PathPoints.Length - 1];
            // The centre of a 100 x 60 rectangle at (10,20) is (60,50).
            PointF ptCenter = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            // relPt1 goes from the centre out to the start. relPt2 goes from the end back to the
            // centre, so the two offsets take the path out and back.
            PointF relPt1 = new PointF(pt1.X - ptCenter.X, pt1.Y - ptCenter.Y);
            PointF relPt2 = new PointF(ptCenter.X - pt2.X, ptCenter.Y - pt2.Y);

            int flagA = 0;
            if (sweepAngle > 180)
                flagA = 1;
            string d = string.Empty;
            d = StringLookup.DecodeString(
                "ᒶ") + GetX(ptCenter) + StringLookup.DecodeString(
                "ᒕ") + GetY(ptCenter) + StringLookup.DecodeString(
                "ᒉᓕ") +  GetX(relPt1)  + StringLookup.DecodeString(
                "ᒕ") + GetY(relPt1)  + StringLookup.DecodeString(
                "ᒉᓊ") + GetX(rect.Width / 2) + StringLookup.DecodeString(
                "ᒕ") + GetY(rect.Height / 2);
            d += StringLookup.DecodeString(
                "ᒉᒙᒕ") + flagA + StringLookup.DecodeString(
                "ᒕᒚᒉ") + GetX(pt2.X - pt1.X) + StringLookup.DecodeString(
                "ᒕ") + (pt2.Y - pt1.Y) + StringLookup.DecodeString(
                "ᒉᓕ") + GetX(relPt2) + StringLookup.DecodeString(
                "ᒕ") + GetY(relPt2);
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓍ"),
            d);
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Stroke-only ellipse. The group is opened by BeginShape and closed by EndShape.
        /// </summary>
        public void DrawEllipse(RectangleF rect)
        {
            CheckOpen();
            BeginShape(false, true);
            WriteEllipse(rect);
            EndShape();
        }
        
        /// <summary>
        /// The centre is the middle of the rectangle and the radii are half its size. (0,0,80,40)
        /// gives centre (40,20) and radii 40 and 20.
        /// </summary>
        private void WriteEllipse(RectangleF rect)
        {
            CheckOpen();
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓎᓕᓕᓒᓙᓜᓎ"));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓌᓡ"),
            GetX(rect.X + rect.Width / 2));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓌᓢ"),
            GetY(rect.Y + rect.Height / 2));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓛᓡ"),
            GetX(rect.Width / 2));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓛᓢ"),
            GetY(rect.Height / 2));
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// A single cubic segment. The path is the move command followed by three control points
        /// given in absolute coordinates.
        /// </summary>
        public void DrawBezier(PointF pt1, PointF pt2, PointF pt3, PointF pt4)
        {
            CheckOpen();
            BeginShape(false, true);
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓙᓊᓝᓑ"));
            string d = string.Empty;
            d = StringLookup.DecodeString(
                "ᒶ") + GetX(pt1) + StringLookup.DecodeString(
                "ᒕ") + GetY(pt1);
            d += StringLookup.DecodeString(
                "ᒉᒬ") + GetX(pt2) + StringLookup.DecodeString(
                "ᒕ") + GetY(pt2);
            d += StringLookup.DecodeString(
                "ᒉ") + GetX(pt3) + StringLookup.DecodeString(
                "ᒕ") + GetY(pt3);
            d += StringLookup.DecodeString(
                "ᒉ") + GetX(pt4) + StringLookup.DecodeString(
                "ᒕ") + GetY(pt4);
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓍ"),
            d);

            xmlWriter.WriteEndElement();
            WriteSelectionTitle();
            EndShape();
        }

        /// <summary>
        /// Curves are flattened into line segments first and then written as a polyline, so the
        /// output holds only straight pieces whose count depends on GDI+ flattening.
        /// </summary>
        public void DrawCurve(PointF[] points, float tension)
        {
            CheckOpen();


            // The path is disposed after its points have been copied out through PathPoints.
            GraphicsPath gp = new GraphicsPath();
            gp.AddCurve(points, tension);
            gp.Flatten();
            DrawLines(gp.PathPoints);
            gp.Dispose();
        }

        /// <summary>
        /// Same as the overload above, but only the segments starting at offset are used.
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
        /// Counts the start points (type 0) to choose the output. closedFigureNumber starts at 1,
        /// so a single figure gives 2.
        /// </summary>
        public void DrawPath(GraphicsPath path)
        {
            byte[] pathTypes = path.PathTypes;
            int closedFigureNumber = 1;
            foreach (byte pathType in pathTypes)
                if (pathType == 0)
                    closedFigureNumber++;

            // Exactly one figure is written as one polygon. Flatten changes the caller's path in
            // place.
            if (closedFigureNumber == 2)
            {
                CheckOpen();


                // Flattening removes Bezier types, so only line and start types are left in the
                // point list.
                path.Flatten();
                DrawPolygon(path.PathPoints);
            }
            else
            {
                CheckOpen();


                path.Flatten();

                // The buffer has the length of the whole path, so a single figure can never
                // overflow it.
                PointF[] subPath = new PointF[path.PathPoints.Length];
                int iSbPth = 0;
                int i = 0;

                foreach (PointF point in path.PathPoints)
                {
                    subPath[iSbPth] = point;
                    // 129 marks a closing point: the line type with the close-subpath bit set.
                    // Each such point ends a figure, and that figure is drawn as its own polyline.
                    if (path.PathTypes[i] == 129)
                    {
                        // Copies the points of this figure and adds the first point again at the
                        // end, so the outline is visibly closed. Points after the last closing
                        // marker are never drawn.
                        PointF[] subPath2 = new PointF[iSbPth + 2];
                        for (int ii = 0; ii <= iSbPth; ii++)
                            subPath2[ii] = subPath[ii];
                        subPath2[iSbPth + 1] = subPath[0];
                        // The index resets and a new buffer is made, so the next figure starts at
                        // position 0.
                        iSbPth = 0;

                        DrawLines(subPath2);
                        subPath = new PointF[path.PathPoints.Length];
                    }
                    else
                        iSbPth++;
                    i++;
                }
            }

        }

        /// <summary>
        /// A closed curve is flattened and drawn as a stroked polyline. The closing segment comes
        /// from the closed figure's own points.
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
        /// Draws the source region into a bitmap of destRect's size and embeds it as encoded image
        /// data. The output does not link to the original image.
        /// </summary>
        public void DrawImage(Image image, Rectangle destRect,
            int srcX, int srcY, int srcWidth, int srcHeight,
            GraphicsUnit srcUnit, ImageAttributes imageAttr)
        {
            CheckOpen();
            // The bitmap has the destination's pixel size, so any scaling happens here, before
            // encoding.
            Image img = new Bitmap(image, destRect.Width, destRect.Height);
            // This Graphics object is not disposed in this method.
            Graphics graphic = Graphics.FromImage(img);
            graphic.DrawImage(image, new Rectangle(0, 0, destRect.Width, destRect.Height), srcX, srcY, srcWidth,
                              srcHeight, srcUnit, imageAttr);

            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓒᓖᓊᓐᓎ"));
            // The image is encoded as a string before the element's other attributes are written.
            string imgStr = ImageToString(img);
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓡᓕᓒᓗᓔᒣᓑᓛᓎᓏ"),
            StringLookup.DecodeString(
            "ᓍᓊᓝᓊᒣᓒᓖᓊᓐᓎᒘᓓᓙᓎᓐᒤᓋᓊᓜᓎᒟᒝᒕ") + imgStr);
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓡ"),
            GetX(destRect));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓢ"),
            GetY(destRect));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓠᓒᓍᓝᓑ"),
            GetWidth(destRect));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓑᓎᓒᓐᓑᓝ"),
            GetHeight(destRect));
            // The image element gets no group or transform, and no selection title.
            xmlWriter.WriteEndElement();
            // Only the temporary bitmap is disposed. The caller still owns the image passed in.
            img.Dispose();
        }

        /// <summary>
        /// The float destination size is cut to whole pixels for the bitmap. A width of 10.9
        /// becomes 10.
        /// </summary>
        public void DrawImage(Image image, RectangleF destRect)
        {
            CheckOpen();
            Image img = new Bitmap(image, (int)destRect.Width, (int)destRect.Height);
            Graphics graphic = Graphics.FromImage(img);
            graphic.DrawImage(image, new RectangleF(0, 0, destRect.Width, destRect.Height));
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓒᓖᓊᓐᓎ"));
            string imgStr = ImageToString(img);
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓡᓕᓒᓗᓔᒣᓑᓛᓎᓏ"),
            StringLookup.DecodeString(
            "ᓍᓊᓝᓊᒣᓒᓖᓊᓐᓎᒘᓓᓙᓎᓐᒤᓋᓊᓜᓎᒟᒝᒕ") + imgStr);
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓡ"),
            GetX(destRect));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓢ"),
            GetY(destRect));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓠᓒᓍᓝᓑ"),
            GetWidth(destRect));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓑᓎᓒᓐᓑᓝ"),
            GetHeight(destRect));
            xmlWriter.WriteEndElement();
            img.Dispose();
        }

        /// <summary>
        /// Same as the integer-source overload, but the source rectangle is given in floats.
        /// </summary>
        public void DrawImage(Image image, Rectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight,
                              GraphicsUnit srcUnit, ImageAttributes imageAttrs)
        {
            CheckOpen();

            Image img = new Bitmap(image, destRect.Width, destRect.Height);
            Graphics graphic = Graphics.FromImage(img);
            graphic.DrawImage(image, new Rectangle(0, 0, destRect.Width, destRect.Height), srcX, srcY, srcWidth,
                              srcHeight, srcUnit, imageAttrs);

            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓒᓖᓊᓐᓎ"));
            string imgStr = ImageToString(img);
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓡᓕᓒᓗᓔᒣᓑᓛᓎᓏ"),
            StringLookup.DecodeString(
            "ᓍᓊᓝᓊᒣᓒᓖᓊᓐᓎᒘᓓᓙᓎᓐᒤᓋᓊᓜᓎᒟᒝᒕ") + imgStr);
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓡ"),
            GetX(destRect));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓢ"),
            GetY(destRect));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓠᓒᓍᓝᓑ"),
            GetWidth(destRect));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓑᓎᓒᓐᓑᓝ"),
            GetHeight(destRect));
            xmlWriter.WriteEndElement();
            img.Dispose();
        }

        /// <summary>
        /// The texture is painted into a bitmap and embedded as image data, so the output holds no
        /// repeating pattern.
        /// </summary>
        public void FillTexturedRectangle(TextureBrush textureBrush, RectangleF destRect)
        {
            CheckOpen();

            // The bitmap is sized from destRect, but the fill uses destRect's own position. With a
            // non-zero X or Y, part of the fill falls outside the bitmap.
            Image img = new Bitmap(textureBrush.Image, (int)destRect.Width, (int)destRect.Height);
            Graphics graphic = Graphics.FromImage(img);
            graphic.FillRectangle(textureBrush, destRect);

            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓒᓖᓊᓐᓎ"));
            string imgStr = ImageToString(img);
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓡᓕᓒᓗᓔᒣᓑᓛᓎᓏ"),
            StringLookup.DecodeString(
            "ᓍᓊᓝᓊᒣᓒᓖᓊᓐᓎᒘᓓᓙᓎᓐᒤᓋᓊᓜᓎᒟᒝᒕ") + imgStr);
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓡ"),
            GetX(destRect));
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓢ"),
            GetY(destRect));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓠᓒᓍᓝᓑ"),
            GetWidth(destRect));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓑᓎᓒᓐᓑᓝ"),
            GetHeight(destRect));
            xmlWriter.WriteEndElement();
            img.Dispose();
        }

        /// <summary>
        /// Writes one text element per wrapped line. Null entries from WrapString are skipped, but
        /// they still use up a line slot.
        /// </summary>
        public void DrawString(string text, RectangleF layoutRect)
        {
            // Text gets no shape group, so the transform is written here.
            WriteTransform();


            string[] stringLines;
            // Any failure in WrapString is turned into InvalidOperationException, and the original
            // exception is lost.
            try
            {
                WrapString(text, layoutRect, out stringLines);
            }
            catch
            {
                throw new InvalidOperationException(
                    StringLookup.DecodeString(
                        "ᒼᓟᓐᒉᒻᓎᓗᓍᓎᓛᓒᓗᓐᒉᒖᒉᓀᓛᓊᓙᒉᒼᓝᓛᓒᓗᓐᒉᒮᓛᓛᓘᓛᒗ"));
            }

            int i = 0;
            foreach (string stringLine in stringLines)
            {
                if (stringLine == null)
                { i++; continue; }

                // Calculate Point By Alignment:
                float xPoint;
                float yPoint;
                // The horizontal anchor follows the alignment: the left edge, the right edge, or
                // the middle of the rectangle. WriteTextAlignment then anchors the text to match.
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
                // Line i is moved down by i line heights, plus one more pixel.
                float estimateHeight = ((float)i) * fontLineHeight;
                estimateHeight = estimateHeight + 1;
                
                // Add vertical align:
                float verticalAlignPoint = 0;
                // For centred text, half of (i+1) line heights is added, using integer division,
                // plus half the rectangle height. With a height of 16, line 0 adds 8.
                if (StringFormat.LineAlignment == StringAlignment.Center)
                {
                    verticalAlignPoint += ((i + 1) * fontLineHeight) / 2;
                    verticalAlignPoint += layoutRect.Height / 2;
                }
                else if (StringFormat.LineAlignment == StringAlignment.Near)
                    verticalAlignPoint += fontLineHeight;
                else
                    verticalAlignPoint += layoutRect.Height;

                xmlWriter.WriteStartElement(StringLookup.DecodeString(
                "ᓝᓎᓡᓝ"));
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                "ᓡ"), ToUSString(xPoint));
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                "ᓢ"), ToUSString(yPoint + verticalAlignPoint + estimateHeight));

                WriteTextAlignment(StringFormat);

                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                "ᓏᓘᓗᓝᒖᓏᓊᓖᓒᓕᓢ"), Font.FontFamily.Name);
                // The font size is written in points with a units suffix, using US number
                // formatting.
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                "ᓏᓘᓗᓝᒖᓜᓒᓣᓎ"), ToUSString(Font.SizeInPoints) + StringLookup.DecodeString(
                "ᓙᓝ"));
                // Text opacity comes from the alpha of the text colour: A / 255.
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                "ᓏᓒᓕᓕᒖᓘᓙᓊᓌᓒᓝᓢ"), GetOpacity(TextColor));
                if (Font.Italic)
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓏᓘᓗᓝᒖᓜᓝᓢᓕᓎ"),
                    StringLookup.DecodeString(
                    "ᓒᓝᓊᓕᓒᓌ"));
                if (Font.Bold)
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓏᓘᓗᓝᒖᓠᓎᓒᓐᓑᓝ"),
                    StringLookup.DecodeString(
                    "ᓋᓘᓕᓍ"));
                // Underline and strikeout cannot both be written: underline wins.
                if (Font.Underline)
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓝᓎᓡᓝᒖᓍᓎᓌᓘᓛᓊᓝᓒᓘᓗ"),
                    StringLookup.DecodeString(
                    "ᓞᓗᓍᓎᓛᓕᓒᓗᓎ"));
                else if (Font.Strikeout)
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓝᓎᓡᓝᒖᓍᓎᓌᓘᓛᓊᓝᓒᓘᓗ"),
                    StringLookup.DecodeString(
                    "ᓕᓒᓗᓎᒖᓝᓑᓛᓘᓞᓐᓑ"));
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                "ᓏᓒᓕᓕ"), GetColorString(TextColor));
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                "ᓜᓝᓛᓘᓔᓎ"),
                StringLookup.DecodeString(
                "ᓗᓘᓗᓎ"));
                // The text rendering hint is added only when text anti-aliasing is off.
                if (!textAntiAlias)
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓝᓎᓡᓝᒖᓛᓎᓗᓍᓎᓛᓒᓗᓐ"),
                    StringLookup.DecodeString(
                    "ᓘᓙᓝᓒᓖᓒᓣᓎᒼᓙᓎᓎᓍ"));
                // WriteString escapes markup characters in the line.
                xmlWriter.WriteString(stringLine);

                WriteSelectionTitle();
                xmlWriter.WriteEndElement();
                i++;
            }

        }

        /// <summary>
        /// Writes the text at the point exactly as given. Nothing is wrapped, and there is no line
        /// offset or vertical alignment.
        /// </summary>
        public void DrawString(string text, PointF point)
        {
            WriteTransform();
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓝᓎᓡᓝ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓡ"), ToUSString(point.X));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓢ"), ToUSString(point.Y));

            WriteTextAlignment(StringFormat);

            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓏᓘᓗᓝᒖᓏᓊᓖᓒᓕᓢ"), Font.FontFamily.Name);
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓏᓘᓗᓝᒖᓜᓒᓣᓎ"), ToUSString(Font.SizeInPoints) + StringLookup.DecodeString(
            "ᓙᓝ"));
            if (Font.Italic)
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                "ᓏᓘᓗᓝᒖᓜᓝᓢᓕᓎ"),
                StringLookup.DecodeString(
                "ᓒᓝᓊᓕᓒᓌ"));
            if (Font.Bold)
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                "ᓏᓘᓗᓝᒖᓠᓎᓒᓐᓑᓝ"),
                StringLookup.DecodeString(
                "ᓋᓘᓕᓍ"));
            if (Font.Underline)
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                "ᓝᓎᓡᓝᒖᓍᓎᓌᓘᓛᓊᓝᓒᓘᓗ"),
                StringLookup.DecodeString(
                "ᓞᓗᓍᓎᓛᓕᓒᓗᓎ"));
            else if (Font.Strikeout)
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                "ᓝᓎᓡᓝᒖᓍᓎᓌᓘᓛᓊᓝᓒᓘᓗ"),
                StringLookup.DecodeString(
                "ᓕᓒᓗᓎᒖᓝᓑᓛᓘᓞᓐᓑ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓏᓒᓕᓕᒖᓘᓙᓊᓌᓒᓝᓢ"), GetOpacity(TextColor));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓏᓒᓕᓕ"), GetColorString(TextColor));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓜᓝᓛᓘᓔᓎ"),
            StringLookup.DecodeString(
            "ᓗᓘᓗᓎ"));
            if (!textAntiAlias)
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                "ᓝᓎᓡᓝᒖᓛᓎᓗᓍᓎᓛᓒᓗᓐ"),
                StringLookup.DecodeString(
                "ᓘᓙᓝᓒᓖᓒᓣᓎᒼᓙᓎᓎᓍ"));
            xmlWriter.WriteString(text);
            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Filled rectangle with no outline.
        /// </summary>
        public void FillRectangle(RectangleF rect)
        {
            CheckOpen();
            BeginShape(true, false);
            WriteRectangle(rect);
            EndShape();

        }
        
        public void FillPolygon(PointF[] points)
        {
            CheckOpen();
            BeginShape(true, false);
            WritePolygon(points);
            EndShape();
        }

        public void FillPie(RectangleF rect, float startAngle, float sweepAngle)
        {
            CheckOpen();
            BeginShape(true, false);
            WritePie(rect, startAngle, sweepAngle);
            EndShape();
        }
        
        public void FillEllipse(RectangleF rect)
        {
            CheckOpen();
            BeginShape(true, false);
            WriteEllipse(rect);
            EndShape();
        }

        /// <summary>
        /// The closed curve is flattened and filled as a polygon.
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
        /// Flatten changes the caller's path. All figures are merged into one polygon, so holes and
        /// separate figures are not kept apart.
        /// </summary>
        public void FillPath(GraphicsPath path)
        {
            CheckOpen();

            path.Flatten();
            FillPolygon(path.PathPoints);
        }

        /// <summary>
        /// Like DrawBezier, but filled, and the element is opened after BeginShape sets the fill.
        /// </summary>
        public void FillBezier(PointF pt1, PointF pt2, PointF pt3, PointF pt4)
        {
            CheckOpen();
            BeginShape(true, false);
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓙᓊᓝᓑ"));
            string d = string.Empty;
            d = StringLookup.DecodeString(
                "ᒶ") + GetX(pt1) + StringLookup.DecodeString(
                "ᒕ") + GetY(pt1);
            d += StringLookup.DecodeString(
                "ᒉᒬ") + GetX(pt2) + StringLookup.DecodeString(
                "ᒕ") + GetY(pt2);
            d += StringLookup.DecodeString(
                "ᒉ") + GetX(pt3) + StringLookup.DecodeString(
                "ᒕ") + GetY(pt3);
            d += StringLookup.DecodeString(
                "ᒉ") + GetX(pt4) + StringLookup.DecodeString(
                "ᒕ") + GetY(pt4);
            // When the first two points differ, a closing segment to pt4 is added.
            if (!pt1.Equals(pt2))
            {
                d += StringLookup.DecodeString(
                    "ᒉᒉᒵ") + GetX(pt4) + StringLookup.DecodeString(
                    "ᒕ") + GetY(pt4);
            }
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
            "ᓍ"),
            d);

            WriteSelectionTitle();
            xmlWriter.WriteEndElement();
            EndShape();
        }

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
        /// A filled arc is the arc path plus an optional line back to the start point.
        /// </summary>
        public void FillArc(RectangleF rect, float startAngle, float sweepAngle)
        {
            CheckOpen();
            BeginShape(true, false);
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓙᓊᓝᓑ"));

            
            GraphicsPath p = new GraphicsPath();
            p.AddArc(rect, startAngle, sweepAngle);
            PointF pt1 = p.PathPoints[0];
            PointF pt2 = p.PathPoints[p.PathPoints.Length - 1];
            int flagA = 0;
            if (sweepAngle > 180)
                flagA = 1;
            string d = string.Empty; 
            d = StringLookup.DecodeString(
                "ᒶ") + GetX(pt1) + StringLookup.DecodeString(
                "ᒕ") + GetY(pt1);
            d += StringLookup.DecodeString(
                "ᒉᓊ") + GetX(rect.Width / 2) + StringLookup.DecodeString(
                "ᒕ") + GetY(rect.Height / 2);
            d += StringLookup.DecodeString(
                "ᒉᒙᒕ") + flagA + StringLookup.DecodeString(
                "ᒕᒚᒉ");
            d += GetX(pt2.X - pt1.X) + StringLookup.DecodeString(
                "ᒕ") + GetY(pt2.Y - pt1.Y);
            // The closing line is written only if the start and end points differ. A full circle
            // has no separate line.
            if(!pt1.Equals(pt2))
            {
                d += StringLookup.DecodeString(
                    "ᒉᒉᒵ") + GetX(pt1) + StringLookup.DecodeString(
                    "ᒕ") + GetY(pt1);
            }
            xmlWriter.WriteAttributeString(
            StringLookup.DecodeString(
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
            if (Transform == null)
                return false;
            for (int i = 0; i < 6; i++)
                if (savedTransform[i] != Transform.Elements[i])
                    return true;

            return false;
        }

        /// <summary>
        /// Identity means elements 0 and 3 are 1 and the rest are 0. A null Transform counts as
        /// identity.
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
        /// Puts the saved matrix back to identity, so the next non-identity Transform is written
        /// again.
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
        /// A separator character is put before each occurrence of the marker, so the marker stays
        /// with the following word after splitting on spaces.
        /// </summary>
        private string[] SplitWords(string h)
        {
            h = h.Replace(StringLookup.DecodeString("ᑳ"), StringLookup.DecodeString("ᒉᑳ"));
            return h.Split(
            ' ');
        }

        /// <summary>
        /// Saves the image as JPEG and Base64-encodes the bytes through an XmlTextWriter.
        /// Transparency is lost.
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
        /// Maps each dash style to its dash pattern string. Solid gives an empty string, and
        /// BeginShape then writes no dash attribute.
        /// </summary>
        private string GetDashArray(SvgParameters.SvgDashStyle dashStyle)
        {
            string str;
            switch (dashStyle)
            {
                case SvgParameters.SvgDashStyle.DashDashDot:
                    str = StringLookup.DecodeString(
                        "ᒡᒕᒜᒕᒡᒕᒜᒕᒛᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.HalfdashHalfdashDot:
                    str = StringLookup.DecodeString(
                        "ᒝᒕᒜᒕᒝᒕᒜᒕᒛᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.DashDotDot:
                    str = StringLookup.DecodeString(
                        "ᒡᒕᒜᒕᒛᒕᒜᒕᒛᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.DashDot:
                    str = StringLookup.DecodeString(
                        "ᒡᒕᒜᒕᒛᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.HalfdashDotDot:
                    str = StringLookup.DecodeString(
                        "ᒝᒕᒜᒕᒛᒕᒜᒕᒛᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.HalfdashDot:
                    str = StringLookup.DecodeString(
                        "ᒝᒕᒜᒕᒛᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.Doubledash:
                    str = StringLookup.DecodeString(
                        "ᒚᒟᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.DoubledashDoubledashHalfdash:
                    str = StringLookup.DecodeString(
                        "ᒚᒟᒕᒜᒕᒚᒟᒕᒜᒕᒝᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.DoubledashHalfdashHalfdash:
                    str = StringLookup.DecodeString(
                        "ᒚᒟᒕᒜᒕᒝᒕᒜᒕᒝᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.DoubledashHalfdash:
                    str = StringLookup.DecodeString(
                        "ᒚᒟᒕᒜᒕᒝᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.Halfdash:
                    str = StringLookup.DecodeString(
                        "ᒝᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.Dash:
                    str = StringLookup.DecodeString(
                        "ᒡᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.Dot:
                    str = StringLookup.DecodeString(
                        "ᒛᒕᒜ");
                    break;
                case SvgParameters.SvgDashStyle.Solid:
                    str = StringLookup.DecodeString("");
                    break;
                default:
                    str = StringLookup.DecodeString(
                        "ᒝᒕᒞ");
                    break;
            }
            return str;
        }

        /// <summary>
        /// Alpha 255 gives 1 and alpha 128 gives about 0.502. The value is written with US
        /// formatting.
        /// </summary>
        internal string GetOpacity(Color color)
        {
            double alpha = (double)color.A / 255;
            return ToUSString(alpha);
        }

        /// <summary>
        /// Each channel becomes two hex digits, so (255,0,16) gives "ff0010" after the prefix.
        /// Alpha is not included.
        /// </summary>
        internal string GetColorString(Color color)
        {
            string red = color.R.ToString(
                StringLookup.DecodeString("ᓡᒛ"));
            string green = color.G.ToString(
                StringLookup.DecodeString("ᓡᒛ"));
            string blue = color.B.ToString(
                StringLookup.DecodeString("ᓡᒛ"));
            return StringLookup.DecodeString(
                "ᒌ") + red + green + blue;
        }

        internal void WriteTextAlignment(StringFormat stringFormat)
        {
            // Draw Vertical
            bool verticalText = false;
            // Vertical text gets a writing-mode attribute.
            if ((stringFormat.FormatFlags & StringFormatFlags.DirectionVertical) == StringFormatFlags.DirectionVertical)
                verticalText = true;

            if (verticalText)
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                "ᓠᓛᓒᓝᓒᓗᓐᒖᓖᓘᓍᓎ"),
                StringLookup.DecodeString(
                "ᓝᓋ"));

            // Draw Align
            if (stringFormat.Alignment == StringAlignment.Center)
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓝᓎᓡᓝᒖᓊᓗᓌᓑᓘᓛ")
                    , StringLookup.DecodeString(
                        "ᓖᓒᓍᓍᓕᓎ"));
            else if (stringFormat.Alignment == StringAlignment.Near)
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓝᓎᓡᓝᒖᓊᓗᓌᓑᓘᓛ")
                    , StringLookup.DecodeString(
                        "ᓜᓝᓊᓛᓝ"));
            else
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓝᓎᓡᓝᒖᓊᓗᓌᓑᓘᓛ")
                    , StringLookup.DecodeString(
                        "ᓎᓗᓍ"));
        }

        /// <summary>
        /// A new group is opened only when the matrix has changed. The old group is closed first,
        /// so transform groups never nest.
        /// </summary>
        internal void WriteTransform()
        {
            // Draw Transform
            if (IsTransformChanged())
            {
                if (transformGroupOpen)
                    xmlWriter.WriteEndElement();

                // Passing true saves the written matrix, so the next IsTransformChanged compares
                // against it.
                string strTransform = GetMatrixString(Transform, true);
                xmlWriter.WriteStartElement(StringLookup.DecodeString(
                    "ᓐ"));
                transformGroupOpen = true;
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓝᓛᓊᓗᓜᓏᓘᓛᓖ"),
                    StringLookup.DecodeString(
                        "ᓖᓊᓝᓛᓒᓡᒑ") + strTransform + StringLookup.DecodeString(
                        "ᒒ"));
            }
        }

        /// <summary>
        /// shape picks which flag is set: true for shapes, false for text.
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
            string strTransform = string.Empty;
            for (int i = 0; i < 6; i++)
            {
                if (save)
                    savedTransform[i] = Transform.Elements[i];
                strTransform += ToUSString(matrix.Elements[i]) + StringLookup.DecodeString("ᒉ");
            }
            return strTransform;
        }

        /// <summary>
        /// A gradient fill writes a new gradient definition on every shape. The returned id is used
        /// in BeginShape.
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
        /// A non-empty hRef wraps the next drawings in a link element. Any open transform group is
        /// closed first, so the link does not sit inside the group.
        /// </summary>
        public void BeginSvgSelection(string hRef, string title)
        {
            if (hRef.Length > 0)
            {
                if (transformGroupOpen)
                {
                    xmlWriter.WriteEndElement();
                    // After the group is closed, the saved matrix is reset so the next transform
                    // is written again inside the link.
                    ResetSavedTransform();
                    transformGroupOpen = false;
                }

                // An hRef without one of the two accepted scheme prefixes gets a default prefix.
                // The check ignores case.
                if (!hRef.ToLower().StartsWith(StringLookup.DecodeString("ᓑᓝᓝᓙ")) && !hRef.ToLower().StartsWith(StringLookup.DecodeString("ᓓᓊᓟᓊᓜᓌᓛᓒᓙᓝ")))
                    hRef = StringLookup.DecodeString("ᓑᓝᓝᓙᒣᒘᒘ") + hRef;


                xmlWriter.WriteStartElement(StringLookup.DecodeString(
                    "ᓊ"));
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓡᓕᓒᓗᓔᒣᓑᓛᓎᓏ"), hRef);
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓡᓕᓒᓗᓔᒣᓜᓑᓘᓠ"),
                    StringLookup.DecodeString(
                        "ᓗᓎᓠ"));
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓡᓕᓒᓗᓔᒣᓝᓒᓝᓕᓎ"), title);
                // The link stays open until EndSvgSelection.
                selectionOpen = true;
            }

            // A title is attached to each later element and switches on the tooltip script. This
            // happens only when the output is not resizable.
            if (title.Length > 0 && !resizable)
            {
                selectionTitle = title;
                toolTipsEnabled = true;
            }

        }

        /// <summary>
        /// Closes the link if one is open and always clears the title.
        /// </summary>
        public void EndSvgSelection()
        {
            if (selectionOpen)
            {
                xmlWriter.WriteEndElement();
                selectionOpen = false;
            }
            selectionTitle = string.Empty;
        }

        internal void WriteSelectionTitle()
        {
            if (selectionTitle.Length > 0)
            {
                xmlWriter.WriteStartElement(StringLookup.DecodeString(
                    "ᓝᓒᓝᓕᓎ"));
                xmlWriter.WriteString(selectionTitle);
                xmlWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// Opens the group that holds the styling for one shape. PrepareFill must run before the
        /// group opens, because the gradient definition is written as a sibling of the group, not
        /// inside it.
        /// </summary>
        internal void BeginShape(bool drawFill, bool drawBorder)
        {
            PrepareFill(drawFill, drawBorder);
            WriteTransform();
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
                "ᓐ"));
            if (!shapeAntiAlias)
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓜᓑᓊᓙᓎᒖᓛᓎᓗᓍᓎᓛᓒᓗᓐ"),
                    StringLookup.DecodeString(
                        "ᓘᓙᓝᓒᓖᓒᓣᓎᒼᓙᓎᓎᓍ"));
            
            // The clip reference uses the current clipCount, so it points to the latest SetClip.
            if (hasClipRegion)
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓌᓕᓒᓙᒖᓙᓊᓝᓑ"),
                    StringLookup.DecodeString(
                        "ᓞᓛᓕᒑᒌᒬᓑᓊᓛᓝᒬᓕᓒᓙᒲᒭ") + clipCount + StringLookup.DecodeString(
                        "ᒒ"));

            if (drawFill)
            {
                // Winding fill mode maps to the rule given here. Alternate writes no rule and
                // keeps the default.
                if (FillMode == System.Drawing.Drawing2D.FillMode.Winding)
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                        "ᓏᓒᓕᓕᒖᓛᓞᓕᓎ"),
                        StringLookup.DecodeString(
                            "ᓎᓟᓎᓗᓘᓍᓍ"));
                // Fill types other than Gradient and Solid write no fill attribute.
                if (FillType == SvgParameters.SvgFillType.Gradient)
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                        "ᓏᓒᓕᓕ"),
                        StringLookup.DecodeString(
                            "ᓞᓛᓕᒑᒌ") + gradientId + StringLookup.DecodeString(
                            "ᒒ"));
                else if (FillType == SvgParameters.SvgFillType.Solid)
                {
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                        "ᓏᓒᓕᓕᒖᓘᓙᓊᓌᓒᓝᓢ"), GetOpacity(BrushColor));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                        "ᓏᓒᓕᓕ"), GetColorString(BrushColor));
                }
            }
            else
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓏᓒᓕᓕ"),
                    StringLookup.DecodeString(
                        "ᓗᓘᓗᓎ"));

            if (drawBorder)
            {
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓜᓝᓛᓘᓔᓎᒖᓘᓙᓊᓌᓒᓝᓢ"), GetOpacity(PenColor));
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓜᓝᓛᓘᓔᓎ"), GetColorString(PenColor));
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓜᓝᓛᓘᓔᓎᒖᓠᓒᓍᓝᓑ"), ToUSString(PenWidth));

                // The pattern is looked up twice. An empty result leaves the dash attribute off.
                if (GetDashArray(DashStyle).Length!=0)
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                        "ᓜᓝᓛᓘᓔᓎᒖᓍᓊᓜᓑᓊᓛᓛᓊᓢ"), GetDashArray(DashStyle));

                if (SvgLineCap == SvgParameters.SvgLineCapStyle.Square)
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                        "ᓜᓝᓛᓘᓔᓎᒖᓕᓒᓗᓎᓌᓊᓙ"),
                        StringLookup.DecodeString(
                            "ᓜᓚᓞᓊᓛᓎ"));
                else if (SvgLineCap == SvgParameters.SvgLineCapStyle.Round)
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                        "ᓜᓝᓛᓘᓔᓎᒖᓕᓒᓗᓎᓌᓊᓙ"),
                        StringLookup.DecodeString(
                            "ᓛᓘᓞᓗᓍ"));
            }
            else
                xmlWriter.WriteAttributeString(StringLookup.DecodeString(
                    "ᓜᓝᓛᓘᓔᓎ"),
                    StringLookup.DecodeString(
                        "ᓗᓘᓗᓎ"));

        }

        internal void EndShape()
        {
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Returns the id of a new gradient definition. None returns an empty id, and any later
        /// fill reference then points to nothing.
        /// </summary>
        private string CreateGradient(Color startColor, Color endColor, SvgParameters.SvgGradientType gradientType)
        {
            // The counter is checked before it is incremented, so it cannot overflow.
            if (gradientCount == int.MaxValue)
                throw new InvalidOperationException(
                    StringLookup.DecodeString("ᒉᒼᒿᒰᒉᒰᓛᓊᓙᓑᓒᓌᓜᒉᓘᓋᓓᓎᓌᓝᒉᒖᒉᒽᓑᓎᒉᓖᓊᓡᓒᓖᓞᓖᒉᓗᓞᓖᓋᓎᓛᒉᓏᓘᓛᒉᓐᓛᓊᓍᓒᓎᓗᓝᓜᒉᓒᓜᒣ") + int.MaxValue);



            if (gradientType == SvgParameters.SvgGradientType.None)
                return StringLookup.DecodeString("");


            if (gradientType == SvgParameters.SvgGradientType.Center)
            {
                gradientCount++;
                string strGradientID = StringLookup.DecodeString("ᒰᓛᓊᓍᓒᓎᓗᓝᒲᒭᒷᓞᓖᓋᓎᓛ") + gradientCount;
                WriteRadialGradient(strGradientID, startColor, endColor);
                return strGradientID;
            }
            else
            {
                gradientCount++;
                string strGradientID = StringLookup.DecodeString("ᒰᓛᓊᓍᓒᓎᓗᓝᒲᒭᒷᓞᓖᓋᓎᓛ") + gradientCount;
                WriteLinearGradient(strGradientID, startColor, endColor, gradientType);
                return strGradientID;
            }
        }

        /// <summary>
        /// A radial gradient going from clr1 at the centre to clr2 at the edge. The defs element is
        /// closed right away.
        /// </summary>
        private void WriteRadialGradient(string nm, Color clr1, Color clr2)
        {
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓍᓎᓏᓜ"));
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓛᓊᓍᓒᓊᓕᒰᓛᓊᓍᓒᓎᓗᓝ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓒᓍ"), nm);
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓐᓛᓊᓍᓒᓎᓗᓝᒾᓗᓒᓝᓜ"),
            StringLookup.DecodeString(
            "ᓘᓋᓓᓎᓌᓝᒫᓘᓞᓗᓍᓒᓗᓐᒫᓘᓡ"));
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓜᓝᓘᓙ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓘᓏᓏᓜᓎᓝ"),
            StringLookup.DecodeString(
            "ᒙᒎ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓜᓝᓘᓙᒖᓌᓘᓕᓘᓛ"), GetColorString(clr1));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement(StringLookup.DecodeString(
            "ᓜᓝᓘᓙ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓘᓏᓏᓜᓎᓝ"),
            StringLookup.DecodeString(
            "ᒚᒙᒙᒎ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString(
            "ᓜᓝᓘᓙᒖᓌᓘᓕᓘᓛ"), GetColorString(clr2));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// A linear gradient whose direction is set by the end points in bounding-box units.
        /// Unknown types throw.
        /// </summary>
        private void WriteLinearGradient(string nm, Color clr1, Color clr2, SvgParameters.SvgGradientType gradType)
        {
            xmlWriter.WriteStartElement(StringLookup.DecodeString("ᓍᓎᓏᓜ"));
            xmlWriter.WriteStartElement(StringLookup.DecodeString("ᓕᓒᓗᓎᓊᓛᒰᓛᓊᓍᓒᓎᓗᓝ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓒᓍ"), nm);
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓐᓛᓊᓍᓒᓎᓗᓝᒾᓗᓒᓝᓜ"), StringLookup.DecodeString("ᓘᓋᓓᓎᓌᓝᒫᓘᓞᓗᓍᓒᓗᓐᒫᓘᓡ"));

            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓜᓙᓛᓎᓊᓍᒶᓎᓝᓑᓘᓍ"), StringLookup.DecodeString("ᓛᓎᓏᓕᓎᓌᓝ"));

            switch (gradType)
            {
                case SvgParameters.SvgGradientType.LeftRight:
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡᒚ"), StringLookup.DecodeString("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢᒚ"), StringLookup.DecodeString("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡᒛ"), StringLookup.DecodeString("ᒚᒙᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢᒛ"), StringLookup.DecodeString("ᒙᒎ"));
                    break;
                case SvgParameters.SvgGradientType.DiagonalLeft:
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡᒚ"), StringLookup.DecodeString("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢᒚ"), StringLookup.DecodeString("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡᒛ"), StringLookup.DecodeString("ᒚᒙᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢᒛ"), StringLookup.DecodeString("ᒚᒙᒙᒎ"));
                    break;
                case SvgParameters.SvgGradientType.DiagonalRight:
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡᒚ"), StringLookup.DecodeString("ᒚᒙᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢᒚ"), StringLookup.DecodeString("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡᒛ"), StringLookup.DecodeString("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢᒛ"), StringLookup.DecodeString("ᒚᒙᒙᒎ"));
                    break;
                case SvgParameters.SvgGradientType.TopBottom:
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡᒚ"), StringLookup.DecodeString("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢᒚ"), StringLookup.DecodeString("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡᒛ"), StringLookup.DecodeString("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢᒛ"), StringLookup.DecodeString("ᒚᒙᒙᒎ"));
                    break;
                case SvgParameters.SvgGradientType.HorizontalCenter:
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡᒚ"), StringLookup.DecodeString("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢᒚ"), StringLookup.DecodeString("ᒚᒙᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡᒛ"), StringLookup.DecodeString("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢᒛ"), StringLookup.DecodeString("ᒞᒙᒎ"));
                    break;
                case SvgParameters.SvgGradientType.VerticalCenter:
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡᒚ"), StringLookup.DecodeString("ᒚᒙᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢᒚ"), StringLookup.DecodeString("ᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡᒛ"), StringLookup.DecodeString("ᒞᒙᒎ"));
                    xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢᒛ"), StringLookup.DecodeString("ᒙᒎ"));
                    break;
                default:
                    throw new InvalidOperationException(StringLookup.DecodeString("ᒼᒿᒰᒉᒰᓛᓊᓙᓑᓒᓌᓜᒉᓘᓋᓓᓎᓌᓝᒉᒖᒉᒰᓛᓊᓍᓒᓎᓗᓝᒉᓝᓢᓙᓎᒉᓒᓜᒉᓗᓘᓝᒉᓍᓎᓏᓒᓗᓎᓍᒗ"));
            }

            xmlWriter.WriteStartElement(StringLookup.DecodeString("ᓜᓝᓘᓙ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓘᓏᓏᓜᓎᓝ"), StringLookup.DecodeString("ᒙᒎ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓜᓝᓘᓙᒖᓌᓘᓕᓘᓛ"), GetColorString(clr1));
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement(StringLookup.DecodeString("ᓜᓝᓘᓙ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓘᓏᓏᓜᓎᓝ"), StringLookup.DecodeString("ᒚᒙᒙᒎ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓜᓝᓘᓙᒖᓌᓘᓕᓘᓛ"), GetColorString(clr2));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// This form uses the brush's rectangle in user space plus a fixed rotation. Only the first
        /// two colours are used.
        /// </summary>
        private void WriteLinearGradient(string nm, LinearGradientBrush brush)
        {
            xmlWriter.WriteStartElement(StringLookup.DecodeString("ᓍᓎᓏᓜ"));
            xmlWriter.WriteStartElement(StringLookup.DecodeString("ᓕᓒᓗᓎᓊᓛᒰᓛᓊᓍᓒᓎᓗᓝ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓒᓍ"), nm);
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓐᓛᓊᓍᓒᓎᓗᓝᒾᓗᓒᓝᓜ"), StringLookup.DecodeString("ᓞᓜᓎᓛᒼᓙᓊᓌᓎᒸᓗᒾᓜᓎ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓜᓙᓛᓎᓊᓍᒶᓎᓝᓑᓘᓍ"), StringLookup.DecodeString("ᓛᓎᓏᓕᓎᓌᓝ"));

            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡᒚ"), GetX((double)brush.Rectangle.X));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢᒚ"), GetY((double)brush.Rectangle.Y));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡᒛ"), GetX((double)(brush.Rectangle.X + brush.Rectangle.Width)));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢᒛ"), GetY((double)(brush.Rectangle.Y + brush.Rectangle.Height)));

            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓐᓛᓊᓍᓒᓎᓗᓝᒽᓛᓊᓗᓜᓏᓘᓛᓖ"), StringLookup.DecodeString("ᓛᓘᓝᓊᓝᓎᒑᒢᒙᒒ"));

            xmlWriter.WriteStartElement(StringLookup.DecodeString("ᓜᓝᓘᓙ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓘᓏᓏᓜᓎᓝ"), StringLookup.DecodeString("ᒙᒎ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓜᓝᓘᓙᒖᓌᓘᓕᓘᓛ"), GetColorString(brush.LinearColors[0]));
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement(StringLookup.DecodeString("ᓜᓝᓘᓙ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓘᓏᓏᓜᓎᓝ"), StringLookup.DecodeString("ᒚᒙᒙᒎ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓜᓝᓘᓙᒖᓌᓘᓕᓘᓛ"), GetColorString(brush.LinearColors[1]));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Each call writes a new clip path with its own numbered id, and later shapes use it until
        /// ResetClip.
        /// </summary>
        public void SetClip(RectangleF rect)
        {
            clipCount++;
            hasClipRegion = true;
            xmlWriter.WriteStartElement(StringLookup.DecodeString("ᓌᓕᓒᓙᒹᓊᓝᓑ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓒᓍ"), StringLookup.DecodeString("ᒬᓑᓊᓛᓝᒬᓕᓒᓙᒲᒭ") + clipCount);
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓌᓕᓒᓙᒹᓊᓝᓑᒾᓗᓒᓝᓜ"), StringLookup.DecodeString("ᓞᓜᓎᓛᒼᓙᓊᓌᓎᒸᓗᒾᓜᓎ"));
            xmlWriter.WriteStartElement(StringLookup.DecodeString("ᓛᓎᓌᓝ"));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓡ"), GetX(rect));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓢ"), GetY(rect));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓠᓒᓍᓝᓑ"), GetWidth(rect));
            xmlWriter.WriteAttributeString(StringLookup.DecodeString("ᓑᓎᓒᓐᓑᓝ"), GetHeight(rect));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Shapes drawn after this get no clip reference. The clip definitions already written stay
        /// in the document.
        /// </summary>
        public void ResetClip()
        {
            hasClipRegion = false;
        }


    }
}
