// STAND-IN for System.IO.Ports.SerialPort and the radio at the far end of the cable. It is compiled
// into Q1 in place of the framework's port on builds off Windows only: Mono's port raises no
// DataReceived and cannot open a pseudo-terminal, and this machine has no radio. PortName is the path
// of a 1024-byte file that holds the radio's memory. Each Write is one message of the protocol that
// ProgramThread speaks; the radio's answer comes back through BytesToRead, Read and DataReceived,
// raised from one event thread, one event at a time and never inside Write, as a real port does.
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Q1;

namespace System.IO.Ports
{
    public class SerialPort
    {
        private byte[] memory;
        private bool open;
        private Thread eventThread;
        // Answers written by the radio and not yet delivered; bytes delivered and not yet read.
        private readonly Queue<byte[]> answers = new Queue<byte[]>();
        private readonly List<byte> received = new List<byte>();

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public Parity Parity { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public bool DtrEnable { get; set; }
        public int ReadTimeout { get; set; }
        public int ReadBufferSize { get; set; }
        public int WriteTimeout { get; set; }
        public int WriteBufferSize { get; set; }
        public event SerialDataReceivedEventHandler DataReceived;

        public void Open()
        {
            if (!File.Exists(PortName))
                throw new IOException("The port '" + PortName + "' does not exist.");
            byte[] file = File.ReadAllBytes(PortName);
            memory = new byte[0x400];
            Array.Copy(file, memory, Math.Min(file.Length, memory.Length));
            open = true;
            eventThread = new Thread(RaiseEvents);
            eventThread.IsBackground = true;
            eventThread.Start();
        }

        /// <summary>
        /// Ends the event thread after the event it is raising, if any, has been handled.
        /// </summary>
        public void Close()
        {
            lock (answers)
            {
                open = false;
                Monitor.PulseAll(answers);
            }
            if (eventThread != null && eventThread != Thread.CurrentThread)
                eventThread.Join();
        }

        public int BytesToRead
        {
            get { lock (answers) return received.Count; }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (answers)
            {
                count = Math.Min(count, received.Count);
                received.CopyTo(0, buffer, offset, count);
                received.RemoveRange(0, count);
                return count;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!open)
                throw new InvalidOperationException("The port is closed.");
            byte[] message = new byte[count];
            Array.Copy(buffer, offset, message, 0, count);
            byte[] answer = Answer(message);
            if (answer == null)
                return;
            lock (answers)
            {
                answers.Enqueue(answer);
                Monitor.PulseAll(answers);
            }
        }

        /// <summary>
        /// The radio's side: the answer to one message, or null when it gives none.
        /// </summary>
        private byte[] Answer(byte[] message)
        {
            if (Encoding.ASCII.GetString(message) == ShareData.cnConnectHead)
                return new byte[] { 6 };
            if (message.Length == 1 && message[0] == 2)
            {
                byte[] identity = new byte[8];
                identity[0] = (byte)'P';
                return identity;
            }
            if (message.Length == 1 && message[0] == 6)
                return new byte[] { 6 };
            if (message.Length < 4)
                return null;    // 'E' ends the session
            int address = message[1] * 256 + message[2];
            int size = message[3];
            if (message[0] == 'R')
            {
                byte[] frame = new byte[4 + size];
                frame[0] = (byte)'W';
                Array.Copy(message, 1, frame, 1, 3);
                Array.Copy(memory, address, frame, 4, size);
                return frame;
            }
            if (message[0] == 'W' && message.Length == 4 + size)
            {
                Array.Copy(message, 4, memory, address, size);
                File.WriteAllBytes(PortName, memory);
                return new byte[] { 6 };
            }
            return null;
        }

        private void RaiseEvents()
        {
            while (true)
            {
                lock (answers)
                {
                    while (open && answers.Count == 0)
                        Monitor.Wait(answers);
                    if (!open)
                        return;
                    received.AddRange(answers.Dequeue());
                }
                SerialDataReceivedEventHandler handler = DataReceived;
                // The event data carries nothing ProgramThread reads, and its constructor is not
                // public.
                if (handler != null)
                    handler(this, null);
            }
        }
    }
}
