// Stand-in for AForge.Controls.VideoSourcePlayer: a control that shows the frames of an
// IVideoSource scaled into its client area.
using System;
using System.Drawing;
using System.Windows.Forms;
using AForge.Video;

namespace AForge.Controls
{
    public class VideoSourcePlayer : Control
    {
        readonly object sync = new object();
        IVideoSource videoSource;
        Bitmap currentFrame;

        public VideoSourcePlayer()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public IVideoSource VideoSource
        {
            get { return videoSource; }
            set
            {
                if (videoSource != null)
                {
                    videoSource.NewFrame -= OnNewFrame;
                    videoSource.SignalToStop();
                }
                videoSource = value;
                if (videoSource != null)
                    videoSource.NewFrame += OnNewFrame;
            }
        }

        public bool IsRunning
        {
            get { return videoSource != null && videoSource.IsRunning; }
        }

        public void Start()
        {
            videoSource?.Start();
        }

        public void SignalToStop()
        {
            videoSource?.SignalToStop();
        }

        public void WaitForStop()
        {
            videoSource?.WaitForStop();
        }

        public Bitmap GetCurrentVideoFrame()
        {
            lock (sync)
                return currentFrame == null ? null : new Bitmap(currentFrame);
        }

        void OnNewFrame(object sender, NewFrameEventArgs e)
        {
            lock (sync)
            {
                currentFrame?.Dispose();
                currentFrame = new Bitmap(e.Frame);
            }
            if (IsHandleCreated)
                BeginInvoke((Action)Invalidate);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            lock (sync)
            {
                if (currentFrame != null)
                    e.Graphics.DrawImage(currentFrame, ClientRectangle);
            }
            base.OnPaint(e);
        }
    }
}
