namespace Belrilio.ManualControl
{
    /// <summary>
    /// Asks every subscriber whether a state change is allowed; any subscriber can veto it.
    /// </summary>
    internal class StateMachineRouter
    {
        public event StateChecker Startable;
        public event StateChecker Remakeable;
        public event StateChecker Stoppable;
        public event StateChecker Stopping;

        public bool CheckStartable()
        {
            return Check(Startable);
        }

        public bool CheckRemakeable()
        {
            return Check(Remakeable);
        }

        public bool CheckStoppable()
        {
            return Check(Stoppable);
        }

        public bool CheckStopping()
        {
            return Check(Stopping);
        }

        private static bool Check(StateChecker checker)
        {
            // Without subscribers the state is never reached.
            bool state = checker != null;
            if (checker != null)
                checker(ref state);
            return state;
        }
    }
}
