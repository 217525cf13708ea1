/*
 * Carries a snapshot of save progress to event handlers: the image and frame totals, the current
 * image and frame, and a SaveAsState. The constructor sets all five values and the getters only
 * return them, so an instance does not change after creation unless a derived class writes the
 * protected fields.
 */
using System;


namespace JalviTo
{
    public class SaveAsEventArgs : EventArgs
    {

        public enum SaveAsState { Stopped, Starting, Running , Stopping }


        protected int fTotalImages;
        protected int fCurrentImage;
        protected int fTotalFrames;
        protected int fCurrentFrame;
        protected SaveAsState fCurrentState;

        /// <summary>
        /// Accepts any counts and any state without checking them against each other.
        /// </summary>
        public SaveAsEventArgs(int totalImages,
                             int currentImage,
                             int totalFrames,
                             int currentFrame,
                             SaveAsState currentState)

        {
            this.fTotalImages = totalImages;
            this.fCurrentImage = currentImage;
            this.fTotalFrames = totalFrames;
            this.fCurrentFrame = currentFrame;
            this.fCurrentState = currentState;
        }

        public int GetTotalImages()
        {
            int total = fTotalImages;
            return total;
        }

        public int GetCurrentImage()
        {
            int current = fCurrentImage;
            return current;
        }

        public int GetTotalFrames()
        {
            int total = fTotalFrames;
            return total;
        }

        public int GetCurrentFrame()
        {
            int current = fCurrentFrame;
            return current;
        }

        public SaveAsState GetCurrentState()
        {
            SaveAsState state = fCurrentState;
            return state;
        }

    }
}
