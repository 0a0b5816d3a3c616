/*
 * Delegate types for callbacks that receive a comment record or an IComment.
 */
namespace CalroDex
{
    public delegate void eventCommentOK(CommentToServerInfo e);
    public delegate void eventURLOK(IComment e);
}
