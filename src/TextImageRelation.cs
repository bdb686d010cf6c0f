namespace Reminders
{
    // How the rows of the chore list are shown: status text only, status image only, or both.
    public enum TextImageRelation
    {
        Text,
        Image,
        TextAndImage
    }
}
