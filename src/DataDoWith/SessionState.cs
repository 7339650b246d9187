/*
 * Holds one connection's socket handle, an active flag and a site identifier as public fields.
 */
using System;

namespace DataDoWith
{
    public class SessionState
    {    
        public UInt32 m_uSocket; //Socket句柄
        public Boolean m_bActive;
        public UInt32 m_uSiteID;

        public SessionState()
        {           
        }
    }
}
