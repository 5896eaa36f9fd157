/*
 * Event data for a horizontal pull: a direction flag and a length, both set by the constructor and
 * writable afterwards through their properties.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace dalmetia
{
    public class PullEventArgs : EventArgs
    {
        private bool m_IsToLeft;
        private int m_PullLength;

        public PullEventArgs(bool isToLeft, int pullLength)
        {
            m_IsToLeft = isToLeft;
            m_PullLength = pullLength;
        }

        public bool IsToLeft
        {
            get { return m_IsToLeft; }
            set { m_IsToLeft = value; }
        }

        /// <summary>
        /// Stored as given by the caller; no range or sign check is made.
        /// </summary>
        public int PullLength
        {
            get { return m_PullLength; }
            set { m_PullLength = value; }
        }
    }
}
