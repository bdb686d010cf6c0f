namespace Reminders
{
    // The state of a chore's timer. The name is what the Status column shows, and the value is
    // the index of its image in the list view's image list.
    public enum Status
    {
        Stopped,
        Running
    }
}
