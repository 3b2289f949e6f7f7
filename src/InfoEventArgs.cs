/*
 * Defines two event payloads whose readonly fields are set only in their constructors: one carries
 * a message, an integer category and a completion flag; the other carries one integer progress
 * value.
 */
using System;

namespace Q1
{
    public class InfoEventArgs : EventArgs
    {
        public readonly string Info;
        public readonly int InfoType;
        public readonly bool Completed;

        public InfoEventArgs(string info, int infoType, bool completed)
        {
            Info = info;
            InfoType = infoType;
            Completed = completed;
        }
    }

    public class ProgressEventArgs : EventArgs
    {
        public readonly int Progress;

        public ProgressEventArgs(int progress)
        {
            Progress = progress;
        }
    }
}
