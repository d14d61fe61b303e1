/*
 * Each glyph is a static property that is worked out on every read, with no cache and no shared
 * field. Two reads of the same glyph therefore give two separate Image objects, and the order of
 * reads does not matter. A property differs from the others only in the size it passes to Blank,
 * and the ...24 suffix alone decides whether that size is 24 or 16.
 */
using System.Drawing;

namespace IMSGlyphs
{
    /// <summary>
    /// The program's toolbar and menu glyphs. Each one is a blank placeholder image: 24 pixels for
    /// the glyphs named ...24, 16 pixels for the others. Each get returns a new image, as a
    /// resource lookup does, so a caller may dispose the one it holds.
    /// </summary>
    public static class GlyphManager
    {
        /// <summary>
        /// Each read allocates a new Bitmap, which holds a GDI+ handle; nothing here frees it, so a
        /// caller that reads a glyph for every use should dispose each copy or keep a single one.
        /// </summary>
        public static Image Add { get { return Blank(16); } }
        public static Image AdvancePending { get { return Blank(16); } }
        public static Image Assign { get { return Blank(16); } }
        public static Image Back { get { return Blank(16); } }
        public static Image CallHistory { get { return Blank(16); } }
        public static Image Cancel { get { return Blank(16); } }
        public static Image ChartView { get { return Blank(16); } }
        public static Image Check { get { return Blank(16); } }
        public static Image Clean { get { return Blank(16); } }
        public static Image Delete { get { return Blank(16); } }
        public static Image Edit { get { return Blank(16); } }
        public static Image Email { get { return Blank(16); } }
        public static Image Expand { get { return Blank(16); } }
        public static Image Export { get { return Blank(16); } }
        public static Image Filter { get { return Blank(16); } }
        public static Image Find { get { return Blank(16); } }
        public static Image First { get { return Blank(16); } }
        public static Image GridView { get { return Blank(16); } }
        public static Image History { get { return Blank(16); } }
        public static Image ImportWord { get { return Blank(16); } }
        /// <summary>
        /// One of five glyphs made at 24 by 24 pixels (IncomingCall24, OutgoingCall24, PopOut24,
        /// Reports24, TransferCall24); all the others are 16 by 16.
        /// </summary>
        public static Image IncomingCall24 { get { return Blank(24); } }
        public static Image Last { get { return Blank(16); } }
        public static Image LinkFile { get { return Blank(16); } }
        public static Image MapPin { get { return Blank(16); } }
        public static Image MarkedAsEmail { get { return Blank(16); } }
        public static Image MarkedAsTask { get { return Blank(16); } }
        public static Image MediumPopOut { get { return Blank(16); } }
        public static Image MergeAcross { get { return Blank(16); } }
        public static Image New { get { return Blank(16); } }
        public static Image Next { get { return Blank(16); } }
        public static Image OutgoingCall24 { get { return Blank(24); } }
        public static Image PopOut24 { get { return Blank(24); } }
        public static Image Previous { get { return Blank(16); } }
        public static Image Print { get { return Blank(16); } }
        public static Image Refresh { get { return Blank(16); } }
        public static Image ReportDisplay { get { return Blank(16); } }
        public static Image Reports24 { get { return Blank(24); } }
        public static Image Save { get { return Blank(16); } }
        public static Image SendTo { get { return Blank(16); } }
        public static Image Settings { get { return Blank(16); } }
        public static Image Summary { get { return Blank(16); } }
        public static Image Task { get { return Blank(16); } }
        public static Image TransferCall { get { return Blank(16); } }
        /// <summary>
        /// TransferCall and TransferCall24 are separate images of 16 and 24 pixels, so a caller
        /// chooses the size by the property it reads.
        /// </summary>
        public static Image TransferCall24 { get { return Blank(24); } }
        public static Image UnCheck { get { return Blank(16); } }
        public static Image View { get { return Blank(16); } }
        public static Image Void { get { return Blank(16); } }

        private static Image Blank(int size)
        {
            // Width and height take the same value, so every glyph is square: Blank(24) gives a 24
            // by 24 bitmap. Nothing is drawn on it here.
            return new Bitmap(size, size);
        }
    }
}
