using System;
using System.Runtime.InteropServices;

namespace UMediaControlLib
{
	internal sealed partial class _IUMediaPlayerEvents_EventProvider : _IUMediaPlayerEvents_Event, IDisposable
	{
		/// <summary>
		/// Supplied by the constructor; Init asks it for the connection point on the first
		/// subscription.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink per subscription, shared by all four events. It is null until Init runs,
		/// and null again after the last sink is removed.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means no connection is held, and each add accessor checks this to decide whether
		/// Init must run.
		/// </summary>
		private UCOMIConnectionPoint m_ConnectionPoint;

        public event _IUMediaPlayerEvents_OnStopEventHandler OnStop
		{
			// This method adds a user as a recipient of the event.
			add
			{
                // Making sure thread safe.
                System.Threading.Monitor.Enter(this);
				// Every add and remove locks on this same object, so changes to the sink list and
				// the connection happen one at a time.
				try
				{
					// If we get a call to this add routine, but don't 
                    // have the event connection _IUMediaPlayerEvents_ConnectionPoint/
                    // event interface _IUMediaPlayerEvents_Event,
                    // then we must call init to get the event connection started.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    _IUMediaPlayerEvents_SinkHelper aSink = new _IUMediaPlayerEvents_SinkHelper();
					int aCookie = 0;

					// Advise runs before the sink is stored, so if it throws, nothing is added to
					// the list.
					m_ConnectionPoint.Advise(aSink, out aCookie);

                    // The cookie is the only handle Unadvise accepts later to disconnect this
                    // sink.
                    aSink.m_dwCookie = aCookie;
					
                    aSink.m_OnStopDelegate = value;

                    m_aEventSinkHelpers.Add(aSink);
				}
				finally
				{
	                System.Threading.Monitor.Exit(this);
				}
			}
			// This method removes a recipient from the event.
			remove
			{
                // Making sure thread safe.
                System.Threading.Monitor.Enter(this);
				try
				{
                    // The count covers sinks of all four events. The connection is released only
                    // when this removal empties the shared list.
                    int aSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
					for (int i = 0; i < aSinkCount; i++)
					{
						_IUMediaPlayerEvents_SinkHelper aSink = (_IUMediaPlayerEvents_SinkHelper) m_aEventSinkHelpers[i];

                        // Delegate equality compares target and method, so an equal delegate built
                        // elsewhere still matches. Only the first match is removed, so a handler
                        // added twice needs two removes.
                        if( aSink.m_OnStopDelegate != null && aSink.m_OnStopDelegate.Equals(value) == true)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
							// aSinkCount was read before RemoveAt, so 1 here means the list is now
							// empty. The next add will run Init again.
							if(aSinkCount == 1)
							{
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
				finally
				{
	                System.Threading.Monitor.Exit(this);
				}
			}
			
		}
        public event _IUMediaPlayerEvents_OnPauseEventHandler OnPause
		{
			// This method adds a user as a recipient of the event.
			add
			{
                // Making sure thread safe.
                System.Threading.Monitor.Enter(this);
				try
				{
					// If we get a call to this add routine, but don't 
                    // have the event connection _IUMediaPlayerEvents_ConnectionPoint/
                    // event interface _IUMediaPlayerEvents_Event,
                    // then we must call init to get the event connection started.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    _IUMediaPlayerEvents_SinkHelper aSink = new _IUMediaPlayerEvents_SinkHelper();
					int aCookie = 0;

					m_ConnectionPoint.Advise(aSink, out aCookie);

                    aSink.m_dwCookie = aCookie;
					
                    aSink.m_OnPauseDelegate = value;

                    m_aEventSinkHelpers.Add(aSink);
				}
				finally
				{
	                System.Threading.Monitor.Exit(this);
				}
			}
			// This method removes a recipient from the event.
			remove
			{
                // Making sure thread safe.
                System.Threading.Monitor.Enter(this);
				try
				{
                    int aSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
					for (int i = 0; i < aSinkCount; i++)
					{
						_IUMediaPlayerEvents_SinkHelper aSink = (_IUMediaPlayerEvents_SinkHelper) m_aEventSinkHelpers[i];

                        if( aSink.m_OnPauseDelegate != null && aSink.m_OnPauseDelegate.Equals(value) == true)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
							if(aSinkCount == 1)
							{
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
				finally
				{
	                System.Threading.Monitor.Exit(this);
				}
			}
		}
        public event _IUMediaPlayerEvents_OnStartEventHandler OnStart
		{
			// This method adds a user as a recipient of the event.
			add
			{
                // Making sure thread safe.
                System.Threading.Monitor.Enter(this);
				try
				{
					// If we get a call to this add routine, but don't 
                    // have the event connection _IUMediaPlayerEvents_ConnectionPoint/
                    // event interface _IUMediaPlayerEvents_Event,
                    // then we must call init to get the event connection started.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    _IUMediaPlayerEvents_SinkHelper aSink = new _IUMediaPlayerEvents_SinkHelper();
					int aCookie = 0;

					m_ConnectionPoint.Advise(aSink, out aCookie);

                    aSink.m_dwCookie = aCookie;
					
                    aSink.m_OnStartDelegate = value;

                    m_aEventSinkHelpers.Add(aSink);
				}
				finally
				{
	                System.Threading.Monitor.Exit(this);
				}
			}
			// This method removes a recipient from the event.
			remove
			{
                // Making sure thread safe.
                System.Threading.Monitor.Enter(this);
				try
				{
                    int aSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
					for (int i = 0; i < aSinkCount; i++)
					{
						_IUMediaPlayerEvents_SinkHelper aSink = (_IUMediaPlayerEvents_SinkHelper) m_aEventSinkHelpers[i];

                        if( aSink.m_OnStartDelegate != null && aSink.m_OnStartDelegate.Equals(value) == true)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
							if(aSinkCount == 1)
							{
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
				finally
				{
	                System.Threading.Monitor.Exit(this);
				}
			}
		}
        public event _IUMediaPlayerEvents_OnResizeEventHandler OnResize
		{
			// This method adds a user as a recipient of the event.
			add
			{
                // Making sure thread safe.
                System.Threading.Monitor.Enter(this);
				try
				{
					// If we get a call to this add routine, but don't 
                    // have the event connection _IUMediaPlayerEvents_ConnectionPoint/
                    // event interface _IUMediaPlayerEvents_Event,
                    // then we must call init to get the event connection started.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }

                    _IUMediaPlayerEvents_SinkHelper aSink = new _IUMediaPlayerEvents_SinkHelper();
					int aCookie = 0;

					m_ConnectionPoint.Advise(aSink, out aCookie);

                    aSink.m_dwCookie = aCookie;
					
                    aSink.m_OnResizeDelegate = value;

                    m_aEventSinkHelpers.Add(aSink);
				}
				finally
				{
	                System.Threading.Monitor.Exit(this);
				}
			}
			// This method removes a recipient from the event.
			remove
			{
                // Making sure thread safe.
                System.Threading.Monitor.Enter(this);
				try
				{
                    int aSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
					for (int i = 0; i < aSinkCount; i++)
					{
						_IUMediaPlayerEvents_SinkHelper aSink = (_IUMediaPlayerEvents_SinkHelper) m_aEventSinkHelpers[i];

                        if( aSink.m_OnResizeDelegate != null && aSink.m_OnResizeDelegate.Equals(value) == true)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
							if(aSinkCount == 1)
							{
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
				finally
				{
	                System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException when rcw does not expose the connection point
		/// container.
		/// </summary>
		public _IUMediaPlayerEvents_EventProvider(Object rcw)
		{
			m_ConnectionPointContainer = (UCOMIConnectionPointContainer)rcw;
		}

		private void Init()
		{
            // Id of the event interface whose connection point is requested from the container.
            Guid aInterfaceId = typeof(_IUMediaPlayerEvents).GUID;
	
			m_ConnectionPointContainer.FindConnectionPoint(ref aInterfaceId, out m_ConnectionPoint);
			// A fresh list is created on every Init, because removing the last sink drops the old
			// one.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Unadvises every sink still held and releases the connection point, under the same lock
		/// as add and remove. Nothing it meets is thrown on, so Dispose never fails.
		/// </summary>
		public void Finalize()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint != null)
				{
					foreach (_IUMediaPlayerEvents_SinkHelper aSink in m_aEventSinkHelpers)
					{
						m_ConnectionPoint.Unadvise(aSink.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

        #region IDisposable Members

        public void Dispose()
        {
            // Calls this type's Finalize cleanup directly, then keeps the GC from running the
            // finalizer a second time.
            Finalize();
            GC.SuppressFinalize( this );
        }

        #endregion

    }
}
