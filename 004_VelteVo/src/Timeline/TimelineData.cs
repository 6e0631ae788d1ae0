/*
 * Holds what a timeline needs to draw one cell. The frame and row it belongs to, the prior frame
 * and its rectangle are fixed at construction; colors, texts and owner-draw settings can be
 * changed afterwards. ITimelineData is the contract for an object that takes part through
 * GetFrameData and OwnerDrawLine, each called with a TimelineData, and exposes a results object.
 */
using System.Collections.Generic;
using System.Drawing;

namespace VelteVo.Timeline
{
    public interface ITimelineData
    {
        object results { get; }
        void GetFrameData(TimelineData Item);
        void OwnerDrawLine(Graphics g, TimelineData Item);
    }

    public class TimelineDataCollection : List<TimelineData>
    {
    }

    public class TimelineData
    {
        /// <summary>
        /// Three stages with values 0 to 2. BeforeAll and BackPre are aliases equal to
        /// BeforeBackground and BeforeText, so they compare as those members.
        /// </summary>
        public enum OwnerDrawStage
        {
            BeforeBackground,
            BeforeText,
            AfterAll,
            BeforeAll = BeforeBackground,
            BackPre = BeforeText
        }

        /// <summary>
        /// Rect is a struct copied in and out, so changing a returned Rect does not move this cell.
        /// </summary>
        private Rectangle _rect;
        private Color _backgroundColor;
        private string _inlineText;
        private string _overlayText;
        private string _altOverlayText;
        /// <summary>
        /// Owner drawing starts off and the stage starts at BeforeBackground, as the field
        /// defaults.
        /// </summary>
        private bool _ownerDraw;
        private OwnerDrawStage _drawStage;
        private TimelineFrame _frame;
        private TimelineFrame _priorFrame;
        private TimelineRow _line;

        public Rectangle Rect
        {
            get
            {
                return _rect;
            }
        }
        public Color BackgroundColor
        {
            get
            {
                return _backgroundColor;
            }
            set
            {
                _backgroundColor=value;
            }
        }
        public string InlineText
        {
            get
            {
                return _inlineText;
            }
            set
            {
                _inlineText=value;
            }
        }
        public string OverlayText
        {
            get
            {
                return _overlayText;
            }
            set
            {
                _overlayText=value;
            }
        }
        public string AltOverlayText
        {
            get
            {
                return _altOverlayText;
            }
            set
            {
                _altOverlayText=value;
            }
        }
        public bool OwnerDraw
        {
            get
            {
                return _ownerDraw;
            }
            set
            {
                _ownerDraw=value;
            }
        }
        public OwnerDrawStage DrawStage
        {
            get
            {
                return _drawStage;
            }
            set
            {
                _drawStage=value;
            }
        }
        public TimelineFrame Frame
        {
            get
            {
                return _frame;
            }
        }
        public TimelineFrame PriorFrame
        {
            get
            {
                return _priorFrame;
            }
        }

        public TimelineRow Line
        {
            get
            {
                return _line;
            }
        }

        /// <summary>
        /// PriorFrame is whatever frame the caller passes, null included; nothing here checks or
        /// links the frames.
        /// </summary>
        public TimelineData(TimelineFrame Frame, TimelineFrame PriorFrame, TimelineRow Line, Rectangle Rect)
        {
            _frame = Frame;
            _priorFrame = PriorFrame;
            _line = Line;
            _rect = Rect;
        }
    }
}
