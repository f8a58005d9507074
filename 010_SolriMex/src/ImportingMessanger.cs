/*
 * Relays messages from an import routine to the code that started it: progress text, the total
 * step count, completion, abort checks and the creation of tree nodes. The caller subscribes
 * handlers through the On… events, whose add and remove accessors combine them into the private
 * delegate fields. The importer then calls the public wrapper methods, which invoke those fields
 * directly. Each event needs at least one subscriber before its wrapper is called, since invoking
 * a null delegate field throws NullReferenceException.
 */
using System.Windows.Forms;


namespace SolriMex
{
    public class ImportingMessanger
    {
        public bool abortThread = false;
        public delegate void sendMessage(string fileName, string folderName, bool step);
        public delegate void completeProcess(bool successFul, string errorMessage);
        public delegate void setProgressBar(int totalSteps);
        public delegate bool checkForAborting();
        public delegate TreeNode addNewNode(TreeNode treeNode,string folderName, string folderCode, string imageIndex);

        private sendMessage _sendMessage;
        private completeProcess _completeProcess;
        private setProgressBar _setProgressBar;
        private checkForAborting _checkForAborting;
        private addNewNode _addNewNode;

        public int totalFiles = 0;
        public int filesImported = 0;

        /// <summary>
        /// Custom accessors store the handlers in the private fields, so the wrapper methods below
        /// can invoke the combined delegate from inside the class.
        /// </summary>
        public event sendMessage OnSendMessage
        {
            add { _sendMessage += value; }
            remove { _sendMessage -= value; }
        }
        public event completeProcess OnCompleteProcess
        {
            add { _completeProcess += value; }
            remove { _completeProcess -= value; }
        }
        public event setProgressBar OnSetProgressBar
        {
            add { _setProgressBar += value; }
            remove { _setProgressBar -= value; }
        }

        public event checkForAborting OnCheckForAborting
        {
            add { _checkForAborting += value; }
            remove { _checkForAborting -= value; }
        }

        public event addNewNode OnAddNode
        {
            add { _addNewNode += value; }
            remove { _addNewNode -= value; }
        }

        public void sendMessageToCaller(string fileName, string folderName, bool step)
        {
            _sendMessage(fileName, folderName, step);

        }
        public void informCompleteProcess(bool successFul, string errorMessage)
        {
            _completeProcess(successFul, errorMessage);

        }
        public void setProgressBarOfCaller(int totalCount)
        {
            _setProgressBar(totalCount);
        }
        /// <summary>
        /// With several subscribers, every handler runs, but only the TreeNode returned by the last
        /// one reaches the caller.
        /// </summary>
        public TreeNode addNode(TreeNode treeNode,string folderName,string folderCode, string imageIndex)
        {
            return _addNewNode(treeNode, folderName, folderCode, imageIndex);
        }

        /// <summary>
        /// As with addNode, when several handlers are attached the last handler's bool alone
        /// decides the result.
        /// </summary>
        public bool shouldAbort()
        {
            return _checkForAborting();
        }
    }


}
