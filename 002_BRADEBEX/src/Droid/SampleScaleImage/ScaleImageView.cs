using System;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace SampleScaleImage
{
    /// <summary>
    /// Image view for enlarged pictures: a tap raises exit, a long press toggles a double-size zoom
    /// when ZoomAble.
    /// </summary>
    public class ScaleImageView : ImageView
    {
        const float ZoomScale = 2f;

        public EventHandler exit;
        public bool ZoomAble = true;

        public ScaleImageView(Context context) : this(context, null) { }

        public ScaleImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Click += (s, e) => exit?.Invoke(this, e);
            LongClick += (s, e) =>
            {
                if (ZoomAble)
                    ScaleX = ScaleY = ScaleX == 1f ? ZoomScale : 1f;
            };
        }

        /// <summary>
        /// Shows the whole image centred in the view, undoing any zoom.
        /// </summary>
        public void FitImage()
        {
            ScaleX = ScaleY = 1f;
            SetScaleType(ScaleType.FitCenter);
        }
    }
}
