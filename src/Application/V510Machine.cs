/*
 * Process-wide singleton that holds two V510ComWrapper instances, an image store, an identifier
 * and a background thread reference. The primary wrapper is created together with the singleton.
 * The second wrapper is created only on the thread that initThread starts, so it stays null until
 * that thread has run. Callers that need it must wait, for example by joining BgWorkerThread.
 * ImageStore is never assigned here and stays null until a caller sets it.
 */
using BusinessLayerM.Imaging;
using System;
using System.Threading;
using V510Com.Wrapper;

namespace BusinessLayerM.Application
{
    public sealed class V510Machine
    {
        #region Instance
        /// <summary>
        /// A static readonly initializer means the private constructor runs once, before the first
        /// use of Instance.
        /// </summary>
        private static readonly V510Machine _instance = new V510Machine();

        public static V510Machine Instance
        {
            get
            {
                return _instance;
            }
        }

        private V510Machine()
        {
            // With one instance, this identifier is fixed for the life of the process unless a
            // caller replaces it through the setter.
            _guid = Guid.NewGuid();
            _v510ComWrapper = new V510ComWrapper();
        }
        #endregion

        #region Private Members
        private V510ComWrapper _v510ComWrapper;
        private V510ComWrapper _v510ComWrapper_MultiThread;

        private Guid _guid;
        private ImageStore _imageStore;
        private Thread _bgWorkerThread;
        #endregion

        #region Public method
        /// <summary>
        /// Each call starts a fresh thread and overwrites the stored reference, so only the latest
        /// thread can be joined through BgWorkerThread. Every started thread still assigns its own
        /// wrapper, and the last one to finish wins.
        /// </summary>
        public void initThread()
        {
            _bgWorkerThread = new Thread(_initThread);
            _bgWorkerThread.Start();
        }

        private void _initThread()
        {
            // Runs on the worker thread, so a read of V510ComWrapper_MultiThread from another
            // thread before this completes sees null.
            _v510ComWrapper_MultiThread = new V510ComWrapper();
        }
        #endregion

        #region Public Properties
        public V510ComWrapper V510ComWrapper
        {
            get
            {
                return _v510ComWrapper;
            }

            set
            {
                _v510ComWrapper = value;
            }
        }

        public V510ComWrapper V510ComWrapper_MultiThread
        {
            get
            {
                return _v510ComWrapper_MultiThread;
            }

            set
            {
                _v510ComWrapper_MultiThread = value;
            }
        }

        public ImageStore ImageStore
        {
            get
            {
                return _imageStore;
            }

            set
            {
                _imageStore = value;
            }
        }

        public Guid guid
        {
            get
            {
                return _guid;
            }

            set
            {
                _guid = value;
            }
        }

        public Thread BgWorkerThread
        {
            get
            {
                return _bgWorkerThread;
            }

            set
            {
                _bgWorkerThread = value;
            }
        }
        #endregion
    }
}
