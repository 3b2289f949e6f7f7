/*
 * Runs the serial-port exchange that reads the radio's data image into ShareData.DataList or
 * writes it back. A caller runs ProgramReadThread or ProgramWriteThread on a worker thread. Each
 * opens the port, sends the connect header and then only polls, while serialPort_DataReceived
 * drives a step machine (0 to 6 for read, 10 to 15 for write) that answers each reply with the
 * next request. The two sides share mnProgramStep, mnWaitTime, mbProgramSuccess and mbProgramStop:
 * the handler resets mnWaitTime on progress and sets mbProgramSuccess at the end, and the worker
 * gives up after about 3 seconds without progress. Results go out through OnInfoEvent and
 * OnProgressEvent on whichever thread reached them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO.Ports;
using System.Threading;

namespace Q1
{
    public class ProgramThread
    {
        /// <summary>
        /// True while idle. A worker sets it false when it starts and true again in its finally
        /// block, and StopThread sets it true to ask the wait loops and the step handler to quit.
        /// </summary>
        private volatile bool mbProgramStop = true;
        private Form runForm;
        private SerialPort serialPort;
        private string radioPassword = "";
        private int mnProgramStep;      //current step of the read or write protocol
        private ushort mnProgramAddress;        //address of data to read or write 
        private int mnReadLength;       //buffer length of read
        /// <summary>
        /// Collects reply bytes across several DataReceived calls in the steps that expect
        /// multi-byte replies; mnReadLength is its fill level.
        /// </summary>
        private byte[] readBuffer;
        /// <summary>
        /// Holds the last progress value reported: while reading it is set from the frame address,
        /// and while writing it rises by 2 per acknowledged frame.
        /// </summary>
        private int mnProgressPos;
        /// <summary>
        /// Decides whether the end byte is sent before the port closes; it is cleared when the
        /// connect write fails or the first reply is not byte 6.
        /// </summary>
        private bool mbSendEnd;
        /// <summary>
        /// Counts milliseconds since the last progress. The worker adds 100 ms per step and the
        /// handler resets it to 0, so the 3000 ms limit is an idle timeout, not a total one.
        /// </summary>
        private int mnWaitTime;
        /// <summary>
        /// Set by the handler once the last frame is done; the worker then stops both waiting and
        /// retrying.
        /// </summary>
        private bool mbProgramSuccess;
        /// <summary>
        /// True while the write handler waits on the band prompt; during that time the write worker
        /// keeps mnWaitTime at 0, so the prompt cannot cause a timeout.
        /// </summary>
        private bool mbProgramConfirm;
        public delegate void InfoEventHandler(object sender, InfoEventArgs e);
        public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);
        public event InfoEventHandler OnInfoEvent;
        public event ProgressEventHandler OnProgressEvent;

        #region Thread Control
        /// <summary>
        /// Only prepares state; no port is opened until a worker starts. mnProgramAddress and
        /// mnProgressPos start at 0 here and are not reset by the worker methods.
        /// </summary>
        public ProgramThread(Form form, string password)
        {
            mbProgramStop = true;
            runForm = form;
            radioPassword = password;
            serialPort = null;
            mnProgramStep = 0;
            mnProgramAddress = 0;
            mnReadLength = 0;
            readBuffer = new byte[100];
            mnProgressPos = 0;
            mbSendEnd = false;
            mnWaitTime = 0;
            mbProgramSuccess = false;
            mbProgramConfirm = false;
        }

        //**********************************************
        //**  Thread control
        //**********************************************
        //Stop thread,called by main thread
        public void StopThread()
        {
            // The sleep gives the worker, which checks the flag every 100 ms, time to leave its
            // wait loop before the caller goes on.
            mbProgramStop = true;
            Thread.Sleep(250);
        }

        public bool ProgramStop
        {
            get { return mbProgramStop; }
        }

        public string RadioPassword
        {
            // Write-only; CheckPassword compares this value with the password read from the radio.
            set { radioPassword = value; }
        }
        #endregion

        #region Sub Thread
        //**********************************************
        //**    Thread,read RT29's defination data 
        //**********************************************
        public void ProgramReadThread()
        {
            // Returns at once if an exchange is already running. This return is outside the try,
            // so no completion event is raised.
            if (!mbProgramStop) return;

            string strInfo = "";
            // Counts down once per failed attempt, and the loop breaks when it reaches 0, so at
            // most 10 connect attempts are made (9, 8, ... 0).
            int nRetryTime = 9;
            try
            {

                mbProgramSuccess = false;
                mbProgramStop = false;
                while (true)
                {
                    // The port is opened and closed on every attempt. This return is inside the
                    // try, so the finally block still runs and raises type 3 with the message
                    // OpenComm stored in ErrorInfo.
                    if (!OpenComm())
                    {
                        if (ShareData.English)
                            strInfo = "Please reselect the port!";
                        else
                            strInfo = "请重新选择串口！";
                        RaiseInfoEvent(strInfo, 1, true);
                        return;
                    }
                    byte[] sendBytes = null;
                    mbSendEnd = true;

                    // ErrorInfo is primed with the retry text. Write or the password check may
                    // replace it, and the test after the wait uses that to tell a plain timeout
                    // from other failures.
                    if (ShareData.English)
                        ShareData.ErrorInfo = "Check connection!Retry or cancel?";
                    else
                        ShareData.ErrorInfo = "检测连接！重试或取消？";
                    // Step 0 tells the handler that the next reply should be the connect
                    // acknowledgment.
                    sendBytes = Encoding.Default.GetBytes(ShareData.cnConnectHead);
                    mnProgramStep = 0;      //send connect
                    mnWaitTime = 0;
                    if (Write(sendBytes, sendBytes.Length))
                    {
                        // Ends on success, on a stop request, or once mnWaitTime passes 3000,
                        // which is 31 sleeps of 100 ms with no reset from the handler.
                        while (mnWaitTime <= 3000 && !mbProgramSuccess && !mbProgramStop)
                        {
                            Thread.Sleep(100);
                            mnWaitTime += 100;
                        }
                    }
                    else
                        mbSendEnd = false;
                    // The end byte is sent unless the connect write failed or the radio's first
                    // reply was not byte 6.
                    if (mbSendEnd)
                        SendEnd();
                    CloseComm();
                    if (ShareData.English)
                        strInfo = "Check connection!Retry or cancel?";
                    else
                        strInfo = "检测连接！重试或取消？";
                    if (!mbProgramSuccess)
                    {
                        // Only a timeout that left the retry text in ErrorInfo offers retry or
                        // cancel (type 2, not completed). Any other error ends the loop and is
                        // reported as type 3 by the finally block.
                        if (strInfo == ShareData.ErrorInfo)
                            RaiseInfoEvent(strInfo, 2, false);      //retry or cancel
                        else
                            break;
                    }

                    // If mbProgramStop became true, for example through StopThread while the
                    // prompt was open, the loop ends here.
                    if (mbProgramSuccess || nRetryTime <= 0 || mbProgramStop)
                        break;
                    nRetryTime--;
                }
            }
            catch (Exception ee)
            {
                ShareData.ErrorInfo = ee.Message;
                RaiseInfoEvent(ee.Message, 1, true);
            }
            finally
            {
                // Runs on every exit path: it closes the port, restores the idle flag before
                // notifying, then raises one completion event, type 4 with no text on success or
                // type 3 with ErrorInfo otherwise.
                CloseComm();
                mbProgramStop = true;
                if (mbProgramSuccess)
                    RaiseInfoEvent("", 4, true);
                else
                    RaiseInfoEvent(ShareData.ErrorInfo, 3, true);
            }
        }
        /// <summary>
        /// Uses the same retry and timeout scheme as ProgramReadThread, but starts the handler at
        /// step 10 and first clears mbProgramConfirm.
        /// </summary>
        public void ProgramWriteThread()
        {
            if (!mbProgramStop) return;

            string strInfo = "";
            int nRetryTime = 9;
            try
            {
                mbProgramSuccess = false;
                mbProgramStop = false;
                mbProgramConfirm = false;
                while (true)
                {
                    if (!OpenComm())
                    {
                        if (ShareData.English)
                            strInfo = "Please reselect the port!";
                        else
                            strInfo = "请重新选择串口！";
                        RaiseInfoEvent(strInfo, 1, true);
                        return;
                    }
                    byte[] sendBytes = null;
                    mbSendEnd = true;

                    if (ShareData.English)
                        ShareData.ErrorInfo = "Check connection!Retry or cancel?";
                    else
                        ShareData.ErrorInfo = "检测连接！重试或取消？";
                    sendBytes = Encoding.Default.GetBytes(ShareData.cnConnectHead);
                    mnProgramStep = 10;      //send connect
                    mnWaitTime = 0;
                    if (Write(sendBytes, sendBytes.Length))
                    {
                        while (mnWaitTime <= 3000 && !mbProgramSuccess && !mbProgramStop)
                        {
                            Thread.Sleep(100);
                            // While the band prompt is open, the handler thread is blocked inside
                            // RaiseInfoEvent, so the timer is held at 0 instead of running out.
                            if (mbProgramConfirm)
                                mnWaitTime = 0;
                            else
                                mnWaitTime += 100;
                        }
                    }
                    else
                        mbSendEnd = false;
                    if (mbSendEnd)
                        SendEnd();
                    CloseComm();
                    if (ShareData.English)
                        strInfo = "Check connection!Retry or cancel?";
                    else
                        strInfo = "检测连接！重试或取消？";
                    if (!mbProgramSuccess)
                    {
                        if (strInfo == ShareData.ErrorInfo)
                            RaiseInfoEvent(strInfo, 2, false);      //retry or cancel
                        else
                            break;
                    }

                    if (mbProgramSuccess || nRetryTime <= 0 || mbProgramStop)
                        break;
                    nRetryTime--;
                }
            }
            catch (Exception ee)
            {
                ShareData.ErrorInfo = ee.Message;
                RaiseInfoEvent(ee.Message, 1, true);
            }
            finally
            {
                CloseComm();
                mbProgramStop = true;
                if (mbProgramSuccess)
                    RaiseInfoEvent("", 4, true);
                else
                    RaiseInfoEvent(ShareData.ErrorInfo, 3, true);
            }
        }
        /// <summary>
        /// Subscribers run synchronously on the calling thread, which may be the worker or the
        /// serial event thread; with no subscriber the message is dropped.
        /// </summary>
        private void RaiseInfoEvent(string info, int infoType, bool completed)
        {
            if (OnInfoEvent != null)
            {
                InfoEventArgs infoArgs = new InfoEventArgs(info, infoType, completed);
                OnInfoEvent(this, infoArgs);
            }
        }
        private void RaiseProgressEvent(int progress)
        {
            if (OnProgressEvent != null)
            {
                ProgressEventArgs progressArgs = new ProgressEventArgs(progress);
                OnProgressEvent(this, progressArgs);
            }
        }
        /// <summary>
        /// Checks the frame header first, then reads the stored password from bytes 52 to 57 of the
        /// reply (4 header bytes plus data offset 48). Reading stops at the first 0 or 0xFF, so a
        /// slot starting with either means no password and any input passes. Otherwise the given
        /// password or cnManagerPassword must match exactly. On failure ErrorInfo changes, which
        /// later ends the retry loop instead of prompting.
        /// </summary>
        private bool CheckPassword(byte[] readData, ushort address, string strPassword)
        {
            if (!CheckHeader(readData, address))
                return false;
            int nIndex = 0;
            bool bRes = false;
            string strActualPassword = "";

            #region verfication of low password
            StringBuilder sb = new StringBuilder();
            for (nIndex = 0; nIndex < 6; nIndex++)
            {
                if (readData[52 + nIndex] == 0 ||
                    readData[52 + nIndex] == 0xff)
                    break;
                sb.Append((char)readData[52 + nIndex]);
            }
            strActualPassword = sb.ToString();
            if (string.IsNullOrEmpty(strActualPassword))  //no low password
                bRes = true;
            else if (strPassword == strActualPassword ||
                    strPassword == ShareData.cnManagerPassword)
                bRes = true;
            #endregion

            if (!bRes)
            {
                if (ShareData.English)
                    ShareData.ErrorInfo = "Password Failure!";
                else
                    ShareData.ErrorInfo = "密码失败！";
            }

            return bRes;
        }

        private bool CheckHeader(byte[] readData, ushort address)
        {
            // On little-endian hosts BitConverter gives the low byte first, so the reply must
            // carry byte 87, the address high byte, the address low byte, then cnReadFrameSize.
            // For address 704 (0x02C0), bytes 1 and 2 must be 0x02 and 0xC0.
            byte[] targetAddress = BitConverter.GetBytes(address);
            if (readData[0] == 87 && readData[1] == targetAddress[1]
                && readData[2] == targetAddress[0] && readData[3] == ShareData.cnReadFrameSize)
                return true;
            else
                return false;
        }
        private void SendEnd()      //send end to exist programming
        {
            // Only the first byte, 69, is written; the rest of the buffer is not sent.
            byte[] endBytes = new byte[100];
            endBytes[0] = 69;
            Write(endBytes, 1);
        }
        #endregion


        #region UART channel
        //Open serial port
        private bool OpenComm()
        {
            // An existing SerialPort is reused, but CloseComm sets the field to null, so each
            // attempt builds a new one at 9600 baud, 8 data bits, no parity, one stop bit, with
            // 100 ms timeouts.
            if (serialPort == null)
                serialPort = new SerialPort();
            serialPort.PortName = ShareData.CommPort;
            serialPort.BaudRate = 9600;
            serialPort.Parity = Parity.None;
            serialPort.DataBits = 8;
            serialPort.StopBits = StopBits.One;
            serialPort.DtrEnable = true;
            serialPort.ReadTimeout = 100;
            serialPort.ReadBufferSize = 4096;
            serialPort.WriteTimeout = 100;
            serialPort.WriteBufferSize = 4096;

            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            try
            {
                serialPort.Open();
                return true;
            }
            catch (Exception e)
            {
                ShareData.ErrorInfo = e.Message;
                return false;
            }
        }

        //Close serial port
        private void CloseComm()
        {
            if (serialPort != null)
            {
                // Nulling the field makes later Write calls return false instead of writing to a
                // closed port.
                serialPort.DataReceived -= new SerialDataReceivedEventHandler(serialPort_DataReceived);
                serialPort.Close();
                serialPort = null;
            }
        }

        //Send data
        private bool Write(byte[] WriteBytes, int intSize)
        {
            // Errors are not thrown: they go into ErrorInfo and the caller gets false.
            if (serialPort == null)
                return false;

            try
            {
                serialPort.Write(WriteBytes, 0, intSize);
                return true;
            }
            catch (Exception e)
            {
                ShareData.ErrorInfo = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Runs on the SerialPort event thread whenever bytes arrive. It reads what is waiting,
        /// then acts on mnProgramStep. A case that sends a request also advances mnProgramStep, so
        /// the next reply is handled by the next case, and any case that makes progress resets
        /// mnWaitTime to 0.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            byte[] sendBytes = new byte[100];
            byte[] tempReadBuffer = new byte[100];
            byte[] targetAddress = new byte[6];
            byte[] tempAddress = null;
            string tempString;
            int nIndex = 0;

            int readLength = serialPort.BytesToRead;
            if (readLength <= 0)
                return;

            // Steps 1, 3, 5, 11 and 13 expect replies longer than one byte that may arrive split,
            // so they append to readBuffer at mnReadLength. The other steps expect a single
            // acknowledgment byte and use a scratch buffer.
            if (mnProgramStep == 1 ||
                mnProgramStep == 3 ||
                mnProgramStep == 5 ||
                mnProgramStep == 11 ||
                mnProgramStep == 13)
            {
                readLength = serialPort.Read(readBuffer, mnReadLength, (readLength > 99) ? 99 : readLength);
                mnReadLength += readLength;
            }
            else
            {
                readLength = serialPort.Read(tempReadBuffer, 0, (readLength > 99) ? 99 : readLength);
            }

            switch (mnProgramStep)
            {
                case 0:        //wait for RT29 response
                    // A reply other than byte 6 leaves the step at 0, so the worker times out, and
                    // clears mbSendEnd so no end byte follows.
                    if (readLength > 0 && tempReadBuffer[0] == 6)
                    {
                        mnWaitTime = 0;
                        sendBytes[0] = 2;
                        mnProgramStep = 1;
                        Write(sendBytes, 1);
                    }
                    else
                    {
                        mbSendEnd = false;
                    }
                    mnReadLength = 0;
                    break;
                case 1:     //wait for RT29's response
                    // Waits until at least 8 bytes have built up, then decodes only the first 6
                    // and accepts the reply if that text starts with P. Otherwise nothing is sent
                    // and the step stays at 1 until more bytes come or the worker times out.
                    if (mnReadLength >= 8)
                    {
                        mnWaitTime = 0;
                        Array.Copy(readBuffer, targetAddress, 6);
                        tempString = Encoding.Default.GetString(targetAddress);
                        if (tempString.IndexOf("P") == 0)
                        {
                            sendBytes[0] = 6;
                            mnProgramStep = 2;
                            mnReadLength = 0;
                            Write(sendBytes, 1);
                        }
                    }
                    break;
                case 2:     //request password data
                    if (readLength > 0 && tempReadBuffer[0] == 6)
                    {
                        mnWaitTime = 0;
                        // The reply to this request is checked in step 3 by CheckPassword against
                        // address 704.
                        sendBytes[0] = 82;
                        sendBytes[1] = ShareData.cnPasswordStartH;
                        sendBytes[2] = (byte)(ShareData.cnPasswordStartL - '0');
                        sendBytes[3] = ShareData.cnReadFrameSize;
                        mnProgramStep = 3;
                        Write(sendBytes, 4);
                    }
                    mnReadLength = 0;
                    break;
                case 3:     //receive password data
                    // Needs a full frame, 4 header bytes plus cnReadFrameSize data bytes. If the
                    // header or password check fails, the step stays at 3 with no reply and the
                    // attempt ends by timeout.
                    if (mnReadLength >= (ShareData.cnReadFrameSize + 4) &&
                        CheckPassword(readBuffer, 704, radioPassword))
                    {
                        mnWaitTime = 0;
                        sendBytes[0] = 6;
                        mnProgramStep = 4;
                        mnReadLength = 0;
                        Write(sendBytes, 1);
                    }
                    break;
                case 4:     //request first frame of data
                    if (readLength > 0 && tempReadBuffer[0] == 6)
                    {
                        mnWaitTime = 0;
                        nIndex = 0;
                        sendBytes[nIndex] = 82;
                        nIndex++;
                        // The address goes out high byte first, the order CheckHeader expects
                        // back.
                        tempAddress = BitConverter.GetBytes(mnProgramAddress);
                        sendBytes[nIndex] = tempAddress[1];
                        nIndex++;
                        sendBytes[nIndex] = tempAddress[0];
                        nIndex++;
                        sendBytes[nIndex] = ShareData.cnReadFrameSize;
                        nIndex++;
                        mnProgramStep = 5;
                        Write(sendBytes, nIndex);
                    }
                    mnReadLength = 0;
                    break;
                case 5:     //receive data
                    if (mnReadLength >= (ShareData.cnReadFrameSize + 4))     //a frame of data
                    {
                        mnWaitTime = 0;
                        if (mbProgramStop)
                            return;
                        // The data bytes follow the 4-byte header and land in DataList at the same
                        // address they were requested from.
                        Array.Copy(readBuffer, 4, ShareData.DataList, mnProgramAddress, ShareData.cnReadFrameSize);     //save data
                        // Progress is 6 per frame read up to this one, so a frame read again after
                        // a retry is not counted twice; 100 is sent separately when reading ends.
                        mnProgressPos = (mnProgramAddress / ShareData.cnReadFrameSize + 1) * 6;
                        RaiseProgressEvent(mnProgressPos);

                        sendBytes[0] = 6;      //response RT29
                        mnProgramStep = 6;
                        mnReadLength = 0;
                        Write(sendBytes, 1);
                    }
                    break;
                case 6:     //request next frame of data
                    if (readLength > 0 && tempReadBuffer[0] == 6)
                    {
                        mnWaitTime = 0;
                        mnProgramAddress += ShareData.cnReadFrameSize;
                        // Reading ends once the next address passes 960, so the last frame
                        // requested starts at or below 960.
                        if (mnProgramAddress > 960)     //program data are finished
                        {
                            mbProgramSuccess = true;
                            RaiseProgressEvent(100);
                            break;
                        }
                        nIndex = 0;
                        sendBytes[nIndex] = 82;
                        nIndex++;
                        tempAddress = BitConverter.GetBytes(mnProgramAddress);
                        sendBytes[nIndex] = tempAddress[1];
                        nIndex++;
                        sendBytes[nIndex] = tempAddress[0];
                        nIndex++;
                        sendBytes[nIndex] = ShareData.cnReadFrameSize;
                        nIndex++;
                        mnProgramStep = 5;
                        Write(sendBytes, nIndex);
                    }
                    mnReadLength = 0;
                    break;
                case 10:    //wait for RT29 response
                    if (readLength > 0 && tempReadBuffer[0] == 6)
                    {
                        mnWaitTime = 0;
                        sendBytes[0] = 2;
                        mnProgramStep = 11;
                        Write(sendBytes, 1);
                    }
                    else
                    {
                        mbSendEnd = false;
                    }
                    mnReadLength = 0;
                    break;
                case 11:    //wait for RT29's response
                    if (mnReadLength >= 8)
                    {
                        mnWaitTime = 0;
                        Array.Copy(readBuffer, targetAddress, 6);
                        tempString = Encoding.Default.GetString(targetAddress);
                        if (tempString.IndexOf("P") == 0)
                        {
                            //if the two files are of different  frequency bands,confirm user to write
                            if ((ShareData.DataList[ShareData.cnModelInformationStartH*0x100 + 
                                                    ShareData.cnModelInformationStartL + 5] == 1 &&
                                 ShareData.DataList[5] != 1) ||
                                 (ShareData.DataList[5] == 1 &&
                                 ShareData.DataList[ShareData.cnModelInformationStartH*0x100 + 
                                                    ShareData.cnModelInformationStartL + 5] != 1))
                            {
                                // Reached when exactly one of DataList[5] and the byte 5 past the
                                // model-information base equals 1.
                                if (ShareData.English)
                                    tempString = "Frequency band is different,Overwrite?";
                                else
                                    tempString = "与机器频段不同,是否覆盖？";
                                // The prompt blocks this handler until subscribers return.
                                // Meanwhile mbProgramConfirm keeps the worker's timer at 0, and a
                                // stop set during the prompt returns without acknowledging.
                                mbProgramConfirm = true;
                                RaiseInfoEvent(tempString, 2, false);
                                if (mbProgramStop)
                                    return;
                            }
                            sendBytes[0] = 6;
                            mnProgramStep = 12;
                            mnReadLength = 0;
                            mnWaitTime = 0;
                            mbProgramConfirm = false;
                            Write(sendBytes, 1);
                        }
                    }
                    break;
                case 12:    //request password data
                    if (readLength > 0 && tempReadBuffer[0] == 6)
                    {
                        mnWaitTime = 0;
                        sendBytes[0] = 82;
                        sendBytes[1] = ShareData.cnPasswordStartH;
                        sendBytes[2] = (byte)(ShareData.cnPasswordStartL - '0');
                        sendBytes[3] = ShareData.cnReadFrameSize;
                        mnProgramStep = 13;
                        Write(sendBytes, 4);
                    }
                    mnReadLength = 0;
                    break;
                case 13:    //receive password data
                    if (mnReadLength >= (ShareData.cnReadFrameSize + 4)
                        && CheckPassword(readBuffer, 704, radioPassword))
                    {
                        mnWaitTime = 0;
                        sendBytes[0] = 6;
                        mnProgramStep = 14;
                        mnReadLength = 0;
                        Write(sendBytes, 1);
                    }
                    break;
                case 14:    //write first frame of data
                    if (readLength > 0 && tempReadBuffer[0] == 6)
                    {
                        mnWaitTime = 0;
                        nIndex = 0;
                        sendBytes[nIndex] = 87;
                        nIndex++;
                        tempAddress = BitConverter.GetBytes(mnProgramAddress);
                        sendBytes[nIndex] = tempAddress[1];
                        nIndex++;
                        sendBytes[nIndex] = tempAddress[0];
                        nIndex++;
                        sendBytes[nIndex] = ShareData.cnWriteFrameSize;
                        nIndex++;
                        // Each write frame is byte 87, the address high and low bytes,
                        // cnWriteFrameSize, then that many bytes copied from DataList at the same
                        // address.
                        Array.Copy(ShareData.DataList, mnProgramAddress, sendBytes, nIndex, ShareData.cnWriteFrameSize);
                        nIndex += ShareData.cnWriteFrameSize;
                        mnProgramStep = 15;
                        Write(sendBytes, nIndex);
                    }
                    mnReadLength = 0;
                    break;
                case 15:    //write next frame of data
                    if (readLength > 0 && tempReadBuffer[0] == 6)
                    {
                        mnWaitTime = 0;
                        if (mbProgramStop)
                            return;
                        // Progress rises by 2 per acknowledged frame, starting from wherever
                        // mnProgressPos stood.
                        mnProgressPos += 2;
                        RaiseProgressEvent(mnProgressPos);
                        mnProgramAddress += ShareData.cnWriteFrameSize;
                        // Without an admin password, writing stops after the last frame starting
                        // at or below 736. With one, it continues up to the frame at cnPassword
                        // (752), and the password bytes are patched into DataList before those
                        // later frames are built.
                        if (mnProgramAddress > 736)
                        {
                            if (ShareData.WriteAdminPassword)
                            {
                                // All six slot bytes are first set to 0xFF, then the new
                                // password's encoded bytes overwrite the start. A shorter password
                                // therefore ends in 0xFF, which CheckPassword treats as the end,
                                // and an empty one leaves the slot all 0xFF.
                                byte[] passwordNone = new byte[6] { 255, 255, 255, 255, 255, 255 };
                                Array.Copy(passwordNone, 0, ShareData.DataList, ShareData.cnPassword, 6);
                                if (!string.IsNullOrEmpty(ShareData.NewAdminPassword))
                                {
                                    passwordNone = Encoding.Default.GetBytes(ShareData.NewAdminPassword);
                                    Array.Copy(passwordNone, 0, ShareData.DataList, ShareData.cnPassword, ShareData.NewAdminPassword.Length);
                                }
                            }
                            else
                            {
                                mbProgramSuccess = true;
                                RaiseProgressEvent(100);
                                break;
                            }
                        }
                        // Once the next address passes cnPassword the write is complete; until
                        // then the step stays 15 and the next frame is built the same way as in
                        // step 14.
                        if (mnProgramAddress > ShareData.cnPassword)
                        {
                            mbProgramSuccess = true;
                            RaiseProgressEvent(100);
                            break;
                        }
                        nIndex = 0;
                        sendBytes[nIndex] = 87;
                        nIndex++;
                        tempAddress = BitConverter.GetBytes(mnProgramAddress);
                        sendBytes[nIndex] = tempAddress[1];
                        nIndex++;
                        sendBytes[nIndex] = tempAddress[0];
                        nIndex++;
                        sendBytes[nIndex] = ShareData.cnWriteFrameSize;
                        nIndex++;
                        Array.Copy(ShareData.DataList, mnProgramAddress, sendBytes, nIndex, ShareData.cnWriteFrameSize);
                        nIndex += ShareData.cnWriteFrameSize;
                        mnProgramStep = 15;
                        Write(sendBytes, nIndex);
                    }
                    mnReadLength = 0;
                    break;
            }
        }

        #endregion
    }
}
