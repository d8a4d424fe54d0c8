/*
 * Defines the contract each log back end implements. LogManager calls these methods with the
 * caller's type and an already formatted message, and each implementation decides whether and how
 * the entry is written. Finest, Debug and Error come in message, message-plus-exception and
 * exception-only forms.
 */
using System;


namespace TorriVo.Loggers
{
    public abstract class LoggerModule
    {
        public abstract void Finest(Type type, String message);
        public abstract void Finest(Type type, String message, Exception e);
        public abstract void Finest(Type type, Exception e);
        public abstract void Debug(Type type, String message);
        public abstract void Debug(Type type, String message, Exception e);
        public abstract void Debug(Type type, Exception e);
        public abstract void Error(Type type, String message);
        public abstract void Error(Type type, String message, Exception e);
        public abstract void Error(Type type, Exception e);
        public abstract void Info(Type type, String message);
        public abstract void Force(Type type, String message);

        public abstract void Stress(Type type, String message);
     
           
    }
}
