/*
 * Comment data types: CommentToServerInfo holds string ID, title, text and an int score, and is
 * what eventCommentOK passes. CommentDisplayInfo holds a numeric ID, title, colour and comment
 * count, which IComment and IProperty each expose as NowComment.
 */
using System;
using System.Drawing;

namespace CalroDex
{
    public class CommentToServerInfo
    {
        public String ID = "";
        public String Title = "";
        public String sText = "";
        public int Score = 0;
    }
    public class CommentDisplayInfo
    {
        public long ID { get; set; }
        public String Title { get; set; }
        public System.Drawing.Color ForeColor { get; set; }
        public int CommentCnt { get; set; }
    }

    public interface IComment
    {
        CommentDisplayInfo NowComment { get; set; }
    }

    public interface IProperty
    {
        CommentDisplayInfo NowComment { get; set; }
    }
}
