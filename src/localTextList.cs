/// <summary>
/// The chat text list of the chat panels: the project's NGUI text list, whose onDrag hears the
/// scroll value.
/// </summary>
public class localTextList : UITextList
{
}
