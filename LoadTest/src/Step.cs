/*
 * Implements IStep with optional delegates, so a scenario can define each step inline with an
 * object initializer.
 */
using System;

namespace LoadTest
{
    public class Step : IStep
    {
        public delegate void ActionDelegate(Session s);
        public delegate IStep NextDelegate(Session s);

        public string Name { get; private set; }
        public ActionDelegate OnAction { get; set; }
        public NextDelegate OnNext { get; set; }

        public Step( string name )
        {
            Name = name;
        }

        public void Action( Session s )
        {
            // Status is updated before the action, so StatusChanged fires with the step name even
            // when OnAction is unset.
            s.Status = Name;
            if ( OnAction != null )
                OnAction( s );
        }

        public IStep Next( Session s )
        {
            if ( OnNext != null )
                return OnNext( s );
            return null;
        }
    }
}
