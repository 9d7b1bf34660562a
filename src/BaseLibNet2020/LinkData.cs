/*
 * Holds one parsed link: its caption and target are fixed at construction, and only the visited
 * flag can change afterwards.
 */
using System;

namespace BaseLibNet2020
{
    class LinkData
    {
        private string m_caption;
        private string m_link;

        private bool m_visited;

        public LinkData(String caption, String link, bool visited) {
            m_caption = caption;
            m_link = link;
            m_visited = visited;
        }
        public string Caption {
            get { return m_caption; }
        }
        public string Link
        {
            get { return m_link; }
        }
        public bool Visited
        {
            get { return m_visited; }
            // Setting the current value again does nothing, and a change raises no event, so any
            // redraw has to come from the caller.
            set
            {
                if (m_visited != value) { m_visited = value; }
            }
        }
    }
}
