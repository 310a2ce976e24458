/*
 * Makes a chosen take the active one on a track event and can later switch back to the take that
 * was active when the object was built. Switching clears every take from the event and adds them
 * back in the same order with only the chosen one active, all inside one undo block. The
 * constructor records the originally active index, and Dispose switches back by that index, so the
 * event's take order must not change in between.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Security.Permissions;
using System.IO;
using Sony.Vegas;
using A;

namespace TimelineTools
{
    public sealed class TemporaryTakeSwitch : IDisposable
    {
        /// <summary>
        /// Index of the take active at construction; stays 0 if no take reported IsActive.
        /// </summary>
        private int originalIndex;
        private TrackEvent trackEvent;
        private List<TakeInfo> takes = new List<TakeInfo> ( );
        
        public TemporaryTakeSwitch ( TrackEvent trackEvent )
        {
            this.Event = trackEvent;
            foreach ( Take take in trackEvent.Takes )
            {
                this.takes.Add ( new TakeInfo ( take ) );
                if ( take.IsActive )
                {
                    this.originalIndex = take.Index;
                }
            }
        }

        public TrackEvent Event
        {
            get
            {
                return this.trackEvent;
            }
            set
            {
                this.trackEvent = value;
            }
        }
        
        /// <summary>
        /// Holds a take's media stream, name and active flag so takes can be re-added after the
        /// event's take list is cleared.
        /// </summary>
        private sealed class TakeInfo
        {
            public TakeInfo ( MediaStream stream, string name, bool active )
            {
                this.Path = stream;
                this.Name = name;
                this.Active = active;
            }
            
            public TakeInfo ( Take take )
            {
                this.Path = take.MediaStream;
                this.Name = take.Name;
                this.Active = take.IsActive;
            }

            private MediaStream path;

            public MediaStream Path
            {
                get
                {
                    return this.path;
                }
                set
                {
                    this.path = value;
                }
            }
            
            private string name;

            public string Name
            {
                get
                {
                    return this.name;
                }
                set
                {
                    this.name = value;
                }
            }
            
            private bool active;

            public bool Active
            {
                get
                {
                    return this.active;
                }
                set
                {
                    this.active = value;
                }
            }
        }
        
        public void A ( int index )
        {
            // Out-of-range indices, negative ones included, are ignored.
            if ( index < 0 || index >= this.Event.Takes.Count )
            {
                return;
            }
            this.A ( this.Event.Takes[index] );
        }
        
        public void Dispose ( )
        {
            // If the original take is still active, A(Take) finds no inactive match and leaves the
            // event unchanged.
            this.A ( this.originalIndex );
            BF.ans.A ( false );
        }
        
        public void A ( Take take )
        {
            int target = -1;
            int count = this.Event.Takes.Count;
            for ( int i = 0; i < this.Event.Takes.Count; i++ )
            {
                // A take that is already active is never a target, so asking for the active take
                // does nothing; with take 0 active and takes 1 and 2 inactive, asking for take 2
                // gives target 2.
                if ( take.Equals ( this.Event.Takes[i] ) )
                {
                    if ( this.Event.Takes[i].IsActive == false )
                    {
                        target = i;
                        break;
                    }
                }
            }
            if ( target == -1 )
            {
                return;
            }
            // The snapshot has to be taken before Takes.Clear, since afterwards the names and
            // streams can no longer be read from the event.
            this.takes.Clear ( );
            foreach ( Take t in this.Event.Takes )
            {
                this.takes.Add ( new TakeInfo ( t ) );
            }
            try
            {
                int j = 0;
                // The clear and all re-adds are grouped under one undo entry labelled "Dynamic
                // Takes".
                using ( UndoBlock undo = new UndoBlock ( "Dynamic Takes" ) )
                {
                    this.Event.Takes.Clear ();
                    // The rebuild uses the snapshot refreshed just before the clear, so it
                    // matches the event's current takes.
                    for ( j = 0; j < count; j++ )
                    {
                        // Each take returns at its old position, and only the one at position
                        // target is added as active.
                        this.Event.AddTake ( this.takes[j].Path, j == target, this.takes[j].Name );
                    }
                }
            }
            catch
            {
            }
        }
    }
}
