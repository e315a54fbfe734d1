/*
 * Holds pen and core status for the whole process in one shared instance: the pen serial and
 * version strings, and flags for pen and core connection. The static constructor creates the
 * instance once, and the private constructor blocks any other instance. All properties are plain
 * get/set with no locking. Strings start empty and flags start false.
 */
using System;

namespace EvteRo.QuanoRex
{
    class QuanoRexInfo
    {
        private static QuanoRexInfo _instance;
        static QuanoRexInfo( )
        {
            _instance = new QuanoRexInfo( );
        }

        private String _penSerialNumber = "";
        private String _penVersionNumber = "";

        private QuanoRexInfo( )
        {
        }

        public static QuanoRexInfo GetInstance( )
        {
            return _instance;
        }

        public String PenSerialNumber {
            get { return _penSerialNumber; }
            set { _penSerialNumber = value; }
        }

        public String PenVersionNumber {
            get { return _penVersionNumber; }
            set { _penVersionNumber = value; }
        }

        private Boolean _isPenConnected = false;
        public Boolean IsPenConnected {
            get { return this._isPenConnected; }
            set { this._isPenConnected = value; }
        }

        private Boolean _isQuanoRexCoreConnected = false;
        public Boolean IsQuanoRexCoreConnected {
            get { return this._isQuanoRexCoreConnected; }
            set { this._isQuanoRexCoreConnected = value; }
        }
    }
}
