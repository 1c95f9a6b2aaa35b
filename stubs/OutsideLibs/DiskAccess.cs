// Stand-in for the dotNetDiskImager.DiskAccess library (raw reading and writing of whole disks through
// Win32 device handles and WMI), which the package registry does not serve and which needs a card
// reader. Only the members 010 FormImage calls. Here a "drive" is a backing file of this machine: the
// setting DISKACCESS_DRIVES (environment variable) lists the drives as "letter|file|model" entries
// separated by ';', e.g. "X|/var/tmp/cfast.bin|ASM CFast 8GB". The file is the raw device (its length
// is the device size). The card's file system as a program sees it ("X:\TwinCAT\...") is the folder
// "X:" in the working directory. Reading and writing copy between image file and backing file on a
// thread and raise the progress and finished events (on the caller's synchronization context, if it
// has one); CancelOperation stops the copy.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace dotNetDiskImager.DiskAccess
{
    public enum OperationFinishedState { Success, Canceled, Error }

    public enum DiskOperation { Read, Write }

    public class OperationProgressChangedEventArgs : EventArgs
    {
        public int Progress { get; private set; }
        public ulong AverageBps { get; private set; }
        public OperationProgressChangedEventArgs(int progress, ulong averageBps) { Progress = progress; AverageBps = averageBps; }
    }

    public class OperationProgressReportEventArgs : EventArgs
    {
        public ulong AverageBps { get; private set; }
        public ulong TotalBytesProcessed { get; private set; }
        public ulong RemainingBytes { get; private set; }
        public OperationProgressReportEventArgs(ulong averageBps, ulong totalBytesProcessed, ulong remainingBytes)
        {
            AverageBps = averageBps;
            TotalBytesProcessed = totalBytesProcessed;
            RemainingBytes = remainingBytes;
        }
    }

    public class OperationFinishedEventArgs : EventArgs
    {
        public bool Done { get; private set; }
        public bool Success { get; private set; }
        public DiskOperation DiskOperation { get; private set; }
        public OperationFinishedEventArgs(bool done, bool success, DiskOperation diskOperation) { Done = done; Success = success; DiskOperation = diskOperation; }
    }

    public class InitOperationResult
    {
        public bool Result { get; private set; }
        public char AffectedDevice { get; private set; }
        public ulong AvailibleSpace { get; private set; }
        public ulong RequiredSpace { get; private set; }
        public InitOperationResult(bool result, char affectedDevice, ulong availibleSpace, ulong requiredSpace)
        {
            Result = result;
            AffectedDevice = affectedDevice;
            AvailibleSpace = availibleSpace;
            RequiredSpace = requiredSpace;
        }
    }

    public class LastOperationInfo
    {
        public OperationFinishedEventArgs OperationFinishedArgs { get; set; }
        public TimeSpan ElapsedTime { get; set; }
        public char[] Devices { get; set; }
        public string ImageFile { get; set; }
    }

    /// <summary>The last n values, for a running average (e.g. of the remaining seconds).</summary>
    public class CircularBuffer
    {
        private readonly ulong[] items;
        private int count, pos;
        public CircularBuffer(int size) { items = new ulong[size]; }
        public void Add(ulong value) { items[pos] = value; pos = (pos + 1) % items.Length; if (count < items.Length) count++; }
        public void Reset() { count = 0; pos = 0; }
        public bool IsReady { get { return count == items.Length; } }
        public ulong Average()
        {
            ulong sum = 0;
            for (int i = 0; i < count; i++) sum += items[i];
            return count == 0 ? 0 : sum / (ulong)count;
        }
    }

    public static class NativeDiskWrapper
    {
        /// <summary>Device number of a volume path "\\.\X:\" (index in DISKACCESS_DRIVES), -1 if there is none.</summary>
        public static int CheckDriveType(string volumePath)
        {
            List<Disk.Drive> list = Disk.Drives();
            char letter = char.ToUpper(volumePath.TrimStart('\\', '.')[0]);
            // The letter is the first character left after stripping the leading backslashes and
            // dots, so "\\.\x:\" gives X. The result is that entry's position in
            // DISKACCESS_DRIVES, not a system disk number.
            return list.FindIndex(d => d.letter == letter);
        }
    }

    public abstract class Disk : IDisposable
    {
        public delegate void OperationFinishedEventHandler(object sender, OperationFinishedEventArgs e);
        public delegate void OperationProgressChangedEventHandler(object sender, OperationProgressChangedEventArgs e);
        public delegate void OperationProgressReportEventHandler(object sender, OperationProgressReportEventArgs e);
        public event OperationFinishedEventHandler OperationFinished;
        public event OperationProgressChangedEventHandler OperationProgressChanged;
        public event OperationProgressReportEventHandler OperationProgressReport;

        public char[] DriveLetters { get; private set; }

        internal class Drive { public char letter; public string file; public string model; }

        internal static List<Drive> Drives()
        {
            List<Drive> list = new List<Drive>();
            string setting = Environment.GetEnvironmentVariable("DISKACCESS_DRIVES");
            if (string.IsNullOrEmpty(setting)) return list;
            foreach (string entry in setting.Split(';'))
            {
                string[] p = entry.Split('|');
                if (p.Length >= 2 && p[0].Trim().Length == 1)
                    list.Add(new Drive { letter = char.ToUpper(p[0].Trim()[0]), file = p[1], model = p.Length > 2 ? p[2] : "" });
            }
            return list;
        }

        private static Drive find(char letter)
        {
            Drive d = Drives().Find(x => x.letter == char.ToUpper(letter));
            if (d == null) throw new IOException("Drive " + letter + ": not found");
            return d;
        }

        /// <summary>
        /// Gives only the letters listed in DISKACCESS_DRIVES, in their order. An unset or empty
        /// variable gives an empty array, whatever drives the machine has.
        /// </summary>
        public static char[] GetLogicalDrives() { return Drives().ConvertAll(d => d.letter).ToArray(); }

        /// <summary>
        /// Read-only here only means that the backing file carries the read-only attribute.
        /// </summary>
        public static bool IsDriveReadOnly(string drive) { return new FileInfo(find(drive[0]).file).IsReadOnly; }

        public static string GetModelFromDrive(char drive) { return find(drive).model; }

        public static ulong GetDeviceLength(int deviceID)
        {
            List<Drive> list = Drives();
            // deviceID is an index into DISKACCESS_DRIVES. Outside that range the length is 0
            // rather than an error.
            return deviceID >= 0 && deviceID < list.Count ? (ulong)new FileInfo(list[deviceID].file).Length : 0;
        }

        private readonly List<FileStream> devices = new List<FileStream>();
        private FileStream image;
        private string imagePath;
        private ulong length;
        private DiskOperation operation;
        private volatile bool cancel;
        private Thread worker;
        private SynchronizationContext context;

        protected Disk(char[] driveLetters) { DriveLetters = driveLetters; }

        public InitOperationResult InitWriteImageToDevice(string imagePath)
        {
            operation = DiskOperation.Write;
            image = new FileStream(imagePath, FileMode.Open, FileAccess.Read);
            length = (ulong)image.Length;
            foreach (char c in DriveLetters)
            {
                devices.Add(new FileStream(find(c).file, FileMode.Open, FileAccess.ReadWrite));
                if ((ulong)devices[devices.Count - 1].Length < length)
                    return new InitOperationResult(false, c, (ulong)devices[devices.Count - 1].Length, length);
            }
            return new InitOperationResult(true, DriveLetters[0], (ulong)devices[0].Length, length);
        }

        /// <summary>With skipUnallocated only the part up to the end of the last partition (MBR) is read.</summary>
        public InitOperationResult InitReadImageFromDevice(string imagePath, bool skipUnallocated)
        {
            operation = DiskOperation.Read;
            this.imagePath = imagePath;
            devices.Add(new FileStream(find(DriveLetters[0]).file, FileMode.Open, FileAccess.Read));
            length = skipUnallocated ? usedLength(devices[0]) : (ulong)devices[0].Length;
            // The free space is that of the machine's volume holding the image path, so a relative
            // path counts against the working directory's volume.
            ulong available = (ulong)new DriveInfo(Path.GetPathRoot(Path.GetFullPath(imagePath))).AvailableFreeSpace;
            return new InitOperationResult(length <= available, DriveLetters[0], available, length);
        }

        private static ulong usedLength(FileStream device)
        {
            byte[] s = new byte[512];
            device.Position = 0;
            // Without the 55 AA signature at offsets 510 and 511, the whole backing file counts as
            // used. Each 16-byte entry from offset 446 holds a little-endian start sector at +8
            // and a sector count at +12. For example, start 2048 and count 14000 end at 16048 ×
            // 512 = 8216576 bytes.
            if (device.Read(s, 0, 512) < 512 || s[510] != 0x55 || s[511] != 0xAA) return (ulong)device.Length;
            ulong end = 0;
            for (int p = 446; p < 510; p += 16)
            {
                if (s[p + 4] == 0xEE) return (ulong)device.Length;    // GPT: whole device
                if (s[p + 4] != 0) end = Math.Max(end, ((ulong)BitConverter.ToUInt32(s, p + 8) + BitConverter.ToUInt32(s, p + 12)) * 512);
            }
            return end == 0 ? (ulong)device.Length : Math.Min(end, (ulong)device.Length);
        }

        /// <summary>Writes the image to the drives; cropData writes only what fits on the smallest.</summary>
        public void BeginWriteImageToDevice(bool verify, bool cropData)
        {
            if (cropData) foreach (FileStream d in devices) length = Math.Min(length, (ulong)d.Length);
            begin(verify);
        }

        public void BeginReadImageFromDevice(bool verify)
        {
            image = new FileStream(imagePath, FileMode.Create, FileAccess.ReadWrite);
            begin(verify);
        }

        public void CancelOperation() { cancel = true; }

        private void begin(bool verify)
        {
            cancel = false;
            context = SynchronizationContext.Current;
            worker = new Thread(() => run(verify)) { IsBackground = true };
            worker.Start();
        }

        private void raise(Action a)
        {
            if (context != null) context.Post(o => a(), null); else a();
        }

        private void run(bool verify)
        {
            OperationFinishedState state = OperationFinishedState.Error;
            try
            {
                FileStream source = operation == DiskOperation.Write ? image : devices[0];
                List<FileStream> targets = operation == DiskOperation.Write ? devices : new List<FileStream> { image };
                if (operation == DiskOperation.Write) foreach (FileStream d in devices) if ((ulong)d.Length < length) throw new IOException("Image larger than the device");
                byte[] buf = new byte[1 << 20];
                Stopwatch sw = Stopwatch.StartNew();
                long lastReport = -1000;
                ulong done = 0;
                source.Position = 0;
                foreach (FileStream t in targets) t.Position = 0;
                while (done < length && !cancel)
                {
                    int n = readFull(source, buf, (int)Math.Min((ulong)buf.Length, length - done));
                    if (n == 0) break;
                    foreach (FileStream t in targets) t.Write(buf, 0, n);
                    done += (ulong)n;
                    if (sw.ElapsedMilliseconds - lastReport >= 200 || done == length)
                    {
                        lastReport = sw.ElapsedMilliseconds;
                        ulong bps = Math.Max(1, done * 1000 / (ulong)Math.Max(1, sw.ElapsedMilliseconds));
                        ulong d = done;
                        raise(() =>
                        {
                            if (OperationProgressChanged != null) OperationProgressChanged(this, new OperationProgressChangedEventArgs((int)(d * 100 / length), bps));
                            if (OperationProgressReport != null) OperationProgressReport(this, new OperationProgressReportEventArgs(bps, d, length - d));
                        });
                    }
                }
                foreach (FileStream t in targets) t.Flush();
                if (cancel) state = OperationFinishedState.Canceled;
                else if (done < length) state = OperationFinishedState.Error;
                else state = !verify || same(source, targets) ? OperationFinishedState.Success : OperationFinishedState.Error;
            }
            catch (Exception ex)
            {
                // In this stub any exception is only written to the console. The finished event
                // that follows then reports Done true and Success false.
                Console.WriteLine(ex.Message);
            }
            closeStreams();
            raise(() =>
            {
                if (OperationFinished != null)
                    OperationFinished(this, new OperationFinishedEventArgs(true, state == OperationFinishedState.Success, operation));
            });
        }

        private static int readFull(Stream s, byte[] buf, int count)
        {
            int n = 0, r;
            while (n < count && (r = s.Read(buf, n, count - n)) > 0) n += r;
            return n;
        }

        private bool same(FileStream source, List<FileStream> targets)
        {
            byte[] a = new byte[1 << 20], b = new byte[1 << 20];
            foreach (FileStream t in targets)
            {
                source.Position = 0;
                t.Position = 0;
                for (ulong done = 0; done < length && !cancel;)
                {
                    int n = readFull(source, a, (int)Math.Min((ulong)a.Length, length - done));
                    if (readFull(t, b, n) != n) return false;
                    for (int i = 0; i < n; i++) if (a[i] != b[i]) return false;
                    done += (ulong)n;
                }
            }
            return true;
        }

        private void closeStreams()
        {
            lock (devices)
            {
                foreach (FileStream d in devices) d.Dispose();
                devices.Clear();
                if (image != null) image.Dispose();
                image = null;
            }
        }

        public void Dispose()
        {
            cancel = true;
            if (worker != null && worker != Thread.CurrentThread) worker.Join(5000);
            closeStreams();
        }
    }

    /// <summary>Raw access to the drives given by their letters.</summary>
    public class DiskRaw : Disk
    {
        public DiskRaw(char[] driveLetters) : base(driveLetters) { }
    }
}
