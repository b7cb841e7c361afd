/*
 * Creates seven VoltageRange instances once, in the static constructor, and exposes each one
 * through a read-only property with no setter. Models that name the same property share one
 * instance, so for them reference equality and the value-based Equals agree. Each instance's Text
 * reads like "400-480". Several ranges overlap or touch, such as 350-400 and 400-480 meeting at
 * 400.
 */
namespace App.Options
{
    static class StandardRanges
    {
        private static VoltageRange range400To480;

        private static VoltageRange range350To390;

        private static VoltageRange range350To400;

        private static VoltageRange range136To174;

        private static VoltageRange range400To430;

        private static VoltageRange range450To520;

        private static VoltageRange range430To480;

        public static VoltageRange Range400To480
        {
            get { return StandardRanges.range400To480; }
        }

        public static VoltageRange Range400To430
        {
            get { return StandardRanges.range400To430; }
        }

        public static VoltageRange Range350To390
        {
            get { return StandardRanges.range350To390; }
        }

        public static VoltageRange Range350To400
        {
            get { return StandardRanges.range350To400; }
        }

        public static VoltageRange Range136To174
        {
            get { return StandardRanges.range136To174; }
        }

        public static VoltageRange Range450To520
        {
            get { return StandardRanges.range450To520; }
        }

        public static VoltageRange Range430To480
        {
            get { return StandardRanges.range430To480; }
        }

        /// <summary>
        /// Every pair here has its min below its max, so none of these ranges takes the "Invalid"
        /// text or keeps zero bounds.
        /// </summary>
        static StandardRanges()
        {
            StandardRanges.range400To480 = new VoltageRange(400, 480);
            StandardRanges.range350To390 = new VoltageRange(350, 390);
            StandardRanges.range350To400 = new VoltageRange(350, 400);
            StandardRanges.range136To174 = new VoltageRange(136, 174);
            StandardRanges.range400To430 = new VoltageRange(400, 430);
            StandardRanges.range450To520 = new VoltageRange(450, 520);
            StandardRanges.range430To480 = new VoltageRange(430, 480);
        }
    }
}
