/*
 * Record of an image, title, color, description, URL list and comment state; each property reads
 * or writes its own private field with no checks, and the class implements CalroDex.IComment.
 */
using System.Collections.Generic;
using System.Drawing;

namespace LanneVia
{
    public class BottomPanelInfo : CalroDex.IComment
    {
        private long id;
        public long ID { get { return this.id; } set { this.id = value; } }
        private Image image;
        public Image img { get { return this.image; } set { this.image = value; } }
        private string title;
        public string Title { get { return this.title; } set { this.title = value; } }
        private Color foreColor;
        public Color ForeColor { get { return this.foreColor; } set { this.foreColor = value; } }
        private string desc;
        public string Desc { get { return this.desc; } set { this.desc = value; } }

        /// <summary>
        /// Stays null until assigned; the setter keeps the caller's list reference, so later
        /// changes to that list appear through Urls.
        /// </summary>
        private List<string> urls;
        public List<string> Urls { get { return this.urls; } set { this.urls = value; } }

        private int commentCnt;
        /// <summary>
        /// Set separately from NowComment; no code here keeps the count and the current comment in
        /// step.
        /// </summary>
        public int CommentCnt { get { return this.commentCnt; } set { this.commentCnt = value; } }
        private CalroDex.CommentDisplayInfo nowComment;
        public CalroDex.CommentDisplayInfo NowComment { get { return this.nowComment; } set { this.nowComment = value; } }
    }
}
