namespace Reminders
{
    // What the reminder dialog hands back: the chore's name and its interval in milliseconds.
    public struct ChoreData
    {
        public string name;
        public int interval;
    }
}
