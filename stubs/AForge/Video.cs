// Stand-in for AForge.Video and AForge.Video.DirectShow (DirectShow capture): each folder under
// $IMAGEPLAT_DEVICES/webcam is a video input device, which sends its image files, in turn, as frames.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Stubs;

namespace AForge.Video
{
    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame)
        {
            Frame = frame;
        }

        public Bitmap Frame { get; private set; }
    }

    public interface IVideoSource
    {
        event EventHandler<NewFrameEventArgs> NewFrame;
        bool IsRunning { get; }
        void Start();
        void SignalToStop();
        void WaitForStop();
    }
}

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public FilterInfo(string monikerString)
        {
            MonikerString = monikerString;
            Name = Path.GetFileName(monikerString);
        }

        public string Name { get; private set; }
        public string MonikerString { get; private set; }
    }

    public class FilterInfoCollection : List<FilterInfo>
    {
        public FilterInfoCollection(Guid category)
        {
            AddRange(DeviceFolder.Devices("webcam").Select(d => new FilterInfo(d)));
        }
    }

    public class VideoCaptureDevice : IVideoSource
    {
        readonly string folder;
        readonly ManualResetEvent stopEvent = new ManualResetEvent(false);
        Thread thread;

        public VideoCaptureDevice(string deviceMoniker)
        {
            folder = deviceMoniker;
        }

        public event EventHandler<NewFrameEventArgs> NewFrame;

        public bool IsRunning
        {
            get { return thread != null && thread.IsAlive; }
        }

        public void Start()
        {
            if (IsRunning)
                return;
            stopEvent.Reset();
            thread = new Thread(Run) { IsBackground = true };
            thread.Start();
        }

        public void SignalToStop()
        {
            stopEvent.Set();
        }

        public void WaitForStop()
        {
            thread?.Join();
        }

        void Run()
        {
            string[] files = DeviceFolder.Images(folder);
            for (int i = 0; !stopEvent.WaitOne(i == 0 ? 0 : 200); i++)
            {
                if (files.Length == 0)
                    continue;
                using (Bitmap frame = DeviceFolder.Load(files[i % files.Length]))
                    NewFrame?.Invoke(this, new NewFrameEventArgs(frame));
            }
        }
    }
}
