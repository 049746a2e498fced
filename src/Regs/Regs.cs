namespace zennoLin.Regs
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;

    [GeneratedCode("System.Web.Services", "4.7.2046.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class getMaamCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getMaamCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (int) this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.7.2046.0"), DesignerCategory("code"), DebuggerStepThrough]
    public class getCustemersCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getCustemersCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DCostemers Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (DCostemers) this.results[0];
            }
        }
    }

    [DesignerCategory("code"), GeneratedCode("System.Web.Services", "4.7.2046.0"), DebuggerStepThrough]
    public class getCustemerCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getCustemerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public byte[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (byte[]) this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.7.2046.0"), DesignerCategory("code"), DebuggerStepThrough]
    public class akovCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal akovCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public long Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (long) this.results[0];
            }
        }
    }

    [DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("System.Web.Services", "4.7.2046.0")]
    public class getCostCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getCostCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (int) this.results[0];
            }
        }
    }

    [DesignerCategory("code"), DebuggerStepThrough, GeneratedCode("System.Web.Services", "4.7.2046.0")]
    public class checkVerCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal checkVerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (int) this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.7.2046.0"), DesignerCategory("code"), DebuggerStepThrough]
    public class validateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal validateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (string[]) this.results[0];
            }
        }
    }

    [DebuggerStepThrough, GeneratedCode("System.Web.Services", "4.7.2046.0"), DesignerCategory("code")]
    public class maslolParamCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal maslolParamCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (int[]) this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.7.2046.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class validate0CompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal validate0CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public object Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.7.2046.0"), DesignerCategory("code"), DebuggerStepThrough]
    public class cancelManoyCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal cancelManoyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (string[]) this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.7.2046.0"), DesignerCategory("code"), DebuggerStepThrough]
    public class regManoyCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal regManoyCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public object Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.7.2046.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class getCostemers0CompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getCostemers0CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DCostemers Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (DCostemers) this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.7.2046.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class getMyData0CompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getMyData0CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public byte[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (byte[]) this.results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.7.2046.0"), DebuggerStepThrough, DesignerCategory("code")]
    public class getMydata0SizeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getMydata0SizeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public long Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return (long) this.results[0];
            }
        }
    }
}
