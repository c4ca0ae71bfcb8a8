namespace Communicator
{
    class GlobalVariableUpdater
    {
        public void update_workPathDoubleBS(string newValue)
        {
            GlobalVariables.workPathDoubleBS = newValue;
        }
    }
}
