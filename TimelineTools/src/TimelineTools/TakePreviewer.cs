/*
 * Shows another take on a track event for a limited time and then puts the original take back.
 * Assigning a pair to A starts a preview: any running one is stopped, a TemporaryTakeSwitch
 * records the event's takes and switches to the pair's take, and the timer starts. When the 4000
 * ms timer ticks, or on Dispose, StopPreview disposes the switch, which restores the originally
 * active take, and BF.ano.UpdateUI is called. Only one preview runs at a time, and none starts for
 * an event with fewer than two takes.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using Sony.Vegas;
using A;

namespace TimelineTools
{
    public sealed class TakePreviewer : IDisposable
    {
        /// <summary>
        /// Preview length in milliseconds for the Windows Forms timer.
        /// </summary>
        private const int PreviewInterval = 4000;
        private EventTakePair current;
        private TemporaryTakeSwitch preview;
        private Timer timer;
        
        public TakePreviewer ( )
        {
            this.B ();
        }
        
        public void Dispose ( )
        {
            this.StopPreview ();
            BF.ano.UpdateUI ();
        }
        
        private void StopPreview ( )
        {
            // Disabling the timer first keeps a later tick from running a second stop; clearing
            // preview afterwards makes repeated calls do nothing.
            this.timer.Enabled = false;
            if ( this.preview!=null)
            {
                this.preview.Dispose ();
                this.preview = null;
            }
        }
        
        /// <summary>
        /// Resets the previewed pair and creates a disabled timer; the constructor relies on this,
        /// since StopPreview reads the timer.
        /// </summary>
        public void B ( )
        {
            this.current = null;
            this.timer = new Timer ();
            this.timer.Enabled = false;
            this.timer.Interval = PreviewInterval;
            this.timer.Tick += new EventHandler ( this.OnTimerTick );
        }
        
        private void OnTimerTick ( object sender, EventArgs e )
        {
            this.StopPreview ();
            BF.ano.UpdateUI ();
        }
        
        public EventTakePair A
        {
            get
            {
                return this.current;
            }
            // EventTakePair does not override Equals, so only the same instance counts as the
            // current pair; assigning it again leaves the running preview and its timer untouched.
            set
            {
                try
                {
                    if ( value==null)
                    {
                        if ( this.current!=null)
                        {
                            this.StopPreview ();
                            this.current = null;
                        }
                    }
                    else
                    {
                        if ( this.current==null && value!=null)
                        {
                            // An event with one take or none has nothing to switch to, so no
                            // preview starts.
                            if ( value.A <= 1 )
                            {
                                return;
                            }
                            this.StopPreview ();
                            this.current = value;
                            this.preview = new TemporaryTakeSwitch ( this.current.Event );
                            this.preview.A ( this.current.take );
                            BF.ano.UpdateUI ();
                            BF.ano.UpdateUI ();
                            this.timer.Enabled = true;
                        }
                        else
                        {
                            if ( this.current!=null)
                            {
                                if ( this.current.Equals ( value ) == false )
                                {
                                    // Switching to a pair with too few takes still ends the
                                    // preview already running.
                                    if ( value.A <= 1 )
                                    {
                                        this.StopPreview ();
                                        this.current = null;
                                        return;
                                    }
                                    this.StopPreview ();
                                    this.current = value;
                                    this.preview = new TemporaryTakeSwitch ( this.current.Event );
                                    BF.ans.A ( true );
                                    this.preview.A ( this.current.take );
                                    BF.ano.UpdateUI ();
                                    BF.ano.UpdateUI ();
                                    this.timer.Enabled = true;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
