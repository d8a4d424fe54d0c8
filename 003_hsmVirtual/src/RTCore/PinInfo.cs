/*
 * Holds the PIN and usage reason for one certificate and lets a thread that needs them block until
 * another thread supplies them. waitForPin takes a mutex, drops a PIN older than the registry
 * lifetime, and, if a required PIN or reason is missing, sends a request through Module1; after
 * releasing the mutex it waits on a manual-reset event. setData or userCancel take the same mutex,
 * store the answer or the cancel flag and signal that event, which wakes the waiter. In SERVER
 * agent mode no request is sent and a missing value throws instead.
 */
using System;
using System.Threading;
using TelveDex.Helpers;
using hsmVirtual.utils;
using System.Runtime.InteropServices;

namespace RTCore
{
    #region Class PinInfo
    public class PinInfo
    {

        #region Constructor
        public PinInfo(string sid, string certificate_id, string certificate_alias, [MarshalAs(UnmanagedType.U1)] bool need_pin, [MarshalAs(UnmanagedType.U1)] bool modificable_pin, [MarshalAs(UnmanagedType.U1)] bool need_usage_reason)
	    {
            Module1.writeLog("\nPinInfo START: id: " + certificate_id + " alias: " + certificate_alias + "\n");
            this._pin = null;
            this._timestamp = DateTime.MinValue;
            this._usage_reason = "";
            this._pinMutex = new Mutex();
            this._resetEvent = new ManualResetEvent(false);


            this._sid = sid;
            this._certificate_id = certificate_id;
            this._certificate_alias = certificate_alias;
            this._cancelled = false;
            this._modificable_pin = modificable_pin;
            this._need_pin = need_pin;
            this._need_usage_reason = need_usage_reason;
            // The agent mode is read once here; if the registry read fails, the constructor logs
            // it, falls back to USER mode and carries on.
            if (RegistryHelper.ReadRegistryRT("AgentMode", out this._agentType)) Module1.writeLog("Agent Type obtained from registry: " + this._agentType);
            else
            {
                Module1.writeLog("Error while retrieving Agent type, exiting", LogType.err);
                this._agentType = "USER";
            }
            GC.KeepAlive(this);
    	}
        #endregion


        #region Methods

        public void waitForPin([MarshalAs(UnmanagedType.U1)]  bool firstTime)
        {
            bool wait = false;
            String certId;

            try
            {
                _pinMutex.WaitOne();

                //Se comprueba si está definido el tiempo de vida del pin
                int pinlifetime = 0;
                if (RegistryHelper.ReadInt("pinlifetime", out pinlifetime))
                {
                    if (pinlifetime < 1)
                    {
                        Module1.writeLog("Default pin lifetime value found, default behaviour.", LogType.debug);
                    }
                    else
                    {
                        // Example: with pinlifetime 300, a PIN stored 301 seconds ago is dropped
                        // and one stored 299 seconds ago is kept; an unset timestamp
                        // (DateTime.MinValue) is always older than the limit, so the reset then
                        // changes nothing.
                        DateTime NoTimeLimits = DateTime.Now.AddSeconds(-pinlifetime);

                        if (this._timestamp < NoTimeLimits)
                        {
                            this.resetPin();
                        }
                    }
                }
                else 
                {
                    Module1.writeLog("Error while retrieving pin lifetime. Default pin lifetime behaviour.", LogType.debug);
                }

                // A prompt happens only when a required value is missing, and an empty string
                // counts as missing; a value that is not required never triggers one.
                if ((this._need_pin && (string.IsNullOrEmpty(this._pin))) || (this._need_usage_reason && (string.IsNullOrEmpty(this._usage_reason))))
                {
                    // SERVER mode sends no prompt and throws; the finally block still releases the
                    // mutex before the exception leaves the method.
                    if (_agentType == "SERVER")
                    {
                        string message = "agent type is " + _agentType + " and tries to use the certifcate with alias \'" + _certificate_alias + "\' and it needs pin or reason of use.";
                        Module1.writeLog(message);
                        WindowsEventsHelper.Warning(message);
                        throw new Exception(message);
                    }

                    // Reset before sending, so that a Set left over from an earlier answer does
                    // not end the coming wait at once.
                    _resetEvent.Reset();

                    certId = this._certificate_id;

                    // The request carries the sid, the sid joined with the certificate id, the
                    // certificate id and alias, the three flags and the current usage reason.
                    Module1.sendFindingPinInformation(_sid, _sid + certId, certId, this._certificate_alias, firstTime, this._need_pin, this._modificable_pin, this._need_usage_reason, _usage_reason);

                    wait = true;
                }
            }

            finally
            {
                _pinMutex.ReleaseMutex();
            }

            // The wait runs after the mutex is released because setData and userCancel need that
            // mutex to signal the event; holding it here would block them until the timeout. A
            // cancel also ends the wait normally, so the caller tells it apart through
            // isUserCancelled.
            if (wait)
            {
                // Timeout de 2 minutos. Nunca debería ocurrir.
                if (!_resetEvent.WaitOne(120000, false))
                    throw new System.TimeoutException("Pin timeout");
            }
            GC.KeepAlive(this);
     
        }

        public string getCertificateId()
        {
            return _certificate_id;
        }

        public String getCertificateAlias()
        {
            return _certificate_alias;
        }

        public uint getHProv()
        {
            return this._hProv;
        }

        public void setHProv(uint hProv)
        {
            this._hProv = hProv;
        }

        public string getPin()
        {
            return this._pin;
        }

        public string getUsageReason()
        {
            return this._usage_reason;
        }

        /// <summary>
        /// Stores the answer and clears the refused flag. It also stamps the time from which the
        /// lifetime check in waitForPin measures, then wakes the waiting thread.
        /// </summary>
        public void setData(string pin, string usageReason)
        {
            try
            {
                this._pinMutex.WaitOne();
                this._pin = pin;
                this._refused = false;
                this._timestamp = DateTime.Now;              
                this._usage_reason = usageReason;
                this._resetEvent.Set();
            }
            finally
            {
                this._pinMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Clears the stored values and the cancel flag so the next waitForPin prompts again for
        /// whatever is required; the refused flag is left as it is.
        /// </summary>
        public void resetPin()
        {
            _pin = null;
            _usage_reason = null;
            _timestamp = DateTime.MinValue;
            _cancelled = false;
        }

        /// <summary>
        /// The server refused the PIN: it is asked again, and that prompt says so.
        /// </summary>
        public void refusePin()
        {
            resetPin();
            _refused = true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool isRefused()
        {
            return _refused;
        }

        /// <summary>
        /// Drops the stored PIN and reason without touching the cancel or refused flags; outside
        /// SERVER mode it also asks Module1 to close the open prompt.
        /// </summary>
        public void cancelPin()
        {
            _pin = null;
            _timestamp = DateTime.MinValue;
            _usage_reason = null;

            if (this._agentType != "SERVER")
            {
                // Closes the prompt by the certificate id the ask was sent with.
                Module1.sendClosePinInformation(this._sid, this._certificate_id);
            }
            GC.KeepAlive(this);
        }

        // Cancelado en el diálogo por el usuario
        public void userCancel([MarshalAs(UnmanagedType.U1)] bool cancel)
        {
            try
            {
                this._pinMutex.WaitOne();
                this._cancelled = cancel;
                this._resetEvent.Set();
            }
            finally
            {
                this._pinMutex.ReleaseMutex();
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool isUserCancelled()
        {
            return this._cancelled;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public bool isPinModificable()
        {
            return this._modificable_pin;
        }

        public DateTime getTimeStamp()
        {
            return _timestamp;
        }

        public void setTimeStamp(DateTime timestamp)
        {
            _timestamp = timestamp;
        }

        /// <summary>
        /// Changes which values the next waitForPin demands; the stored PIN and reason are kept.
        /// </summary>
        public void updateFlags([MarshalAs(UnmanagedType.U1)] bool need_pin, [MarshalAs(UnmanagedType.U1)] bool modificable_pin, [MarshalAs(UnmanagedType.U1)] bool need_usage_reason)
        {
            this._modificable_pin = modificable_pin;
            this._need_pin = need_pin;
            this._need_usage_reason = need_usage_reason;
        }
      

        #endregion

        #region Attributes

        private String _certificate_id;
        private String _certificate_alias;

        /// <summary>
        /// DateTime.MinValue means no PIN has been stored since the last reset.
        /// </summary>
        private DateTime _timestamp;

        // Usuario que pidió el pin
        private string _sid;

        private UInt32 _hProv;

        // this._cancelled = true si el usuario canceló el diálogo de petición del PIN
        bool _cancelled;

        // The last PIN given was refused by the server.
        bool _refused;

        bool _modificable_pin;

        bool _need_usage_reason;
        bool _need_pin;

        // Agent type
        private String _agentType;

        #region Attributes for pin

        private System.Threading.Mutex _pinMutex;
        /// <summary>
        /// Manual-reset and created unsignaled; once set it stays set until waitForPin resets it
        /// before the next request.
        /// </summary>
        private System.Threading.ManualResetEvent _resetEvent;
        private string _pin;
        private string _usage_reason;

        #endregion

        #endregion

    }
    #endregion
}
