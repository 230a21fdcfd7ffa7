/*
 * Holds one process-wide ApplicationManager, created in the static constructor and reached through
 * Instance, that carries a shared GUI bitmap and an ArrayList of brushes for other code to set and
 * read.
 */
using Android.Graphics;
using System.Collections;

namespace EmCheck
{
    public class ApplicationManager
    {
        static ApplicationManager appManager;
        
        private Bitmap guiImage;
        private ArrayList brushes;

        static ApplicationManager()
        {
            appManager = new ApplicationManager();
        }

        ApplicationManager()
        {
        }
        
        public static ApplicationManager Instance
        {
            get
            {
                return appManager;
            }
        }
        
        public Bitmap GuiImage
        {
            get
            {
                return guiImage;
            }
            set
            {
                this.guiImage = value;
            }
        }
        
        public ArrayList Brushes
        {
            get
            {
                // Created on first read, so the getter never returns null, even after null was
                // assigned.
                if (brushes == null)
                {
                    brushes = new ArrayList();
                }
                return brushes;
            }
            set
            {
                this.brushes = value;
            }
        }
    }


}
