/*
 * Holds the settings that describe an edit form, as a plain property bag with no logic: text, size
 * and column count, messages, a submit and an exit button with their captions, positions and
 * sizes, a source string, a parameter list, nested dictionaries for buttons, fields and global
 * verification, and four flat string maps for submit modes. Every member starts as an empty string
 * or an empty collection, so an untouched instance yields no nulls. Nothing here parses or checks
 * the values; whatever reads this object has to interpret them.
 */
using System.Collections.Generic;

namespace KN_Common
{
    public class Kn_EditFormDefine
    {
        private string formText = string.Empty;

        public string FormText
        {
            get { return formText; }
            set { formText = value; }
        }

        /// <summary>
        /// Dimensions are kept as text, not numbers. The empty-string default has to be handled by
        /// whatever converts them, since no parsing or range check happens here.
        /// </summary>
        private string formWidth = string.Empty;

        public string FormWidth
        {
            get { return formWidth; }
            set { formWidth = value; }
        }

        private string formHeight = string.Empty;

        public string FormHeight
        {
            get { return formHeight; }
            set { formHeight = value; }
        }

        /// <summary>
        /// Also text: a value such as "2" stays a string until a consumer converts it.
        /// </summary>
        private string colNum = string.Empty;

        public string ColNum
        {
            get { return colNum; }
            set { colNum = value; }
        }

        private string toDisable = string.Empty;

        public string ToDisable
        {
            get { return toDisable; }
            set { toDisable = value; }
        }

        private string updateData = string.Empty;

        public string UpdateData
        {
            get { return updateData; }
            set { updateData = value; }
        }

        private string firstMsg = string.Empty;

        public string FirstMsg
        {
            get { return firstMsg; }
            set { firstMsg = value; }
        }

        private string actionMsg = string.Empty;

        public string ActionMsg
        {
            get { return actionMsg; }
            set { actionMsg = value; }
        }

        private string submitBtn = string.Empty;

        public string SubmitBtn
        {
            get { return submitBtn; }
            set { submitBtn = value; }
        }

        private string submitLocation = string.Empty;

        public string SubmitLocation
        {
            get { return submitLocation; }
            set { submitLocation = value; }
        }

        private string submitSize = string.Empty;

        public string SubmitSize
        {
            get { return submitSize; }
            set { submitSize = value; }
        }

        private string exitBtn = string.Empty;

        public string ExitBtn
        {
            get { return exitBtn; }
            set { exitBtn = value; }
        }

        private string exitLocation = string.Empty;

        public string ExitLocation
        {
            get { return exitLocation; }
            set { exitLocation = value; }
        }

        private string exitSize = string.Empty;

        public string ExitSize
        {
            get { return exitSize; }
            set { exitSize = value; }
        }

        private string source = string.Empty;

        public string Source
        {
            get { return source; }
            set { source = value; }
        }

        /// <summary>
        /// The getter returns the live list, so callers add parameters in place. The setter swaps
        /// the whole list, and assigning null there makes the getter return null.
        /// </summary>
        private List<string> paramsList = new List<string>();

        public List<string> ParamsList
        {
            get { return paramsList; }
            set { paramsList = value; }
        }

        /// <summary>
        /// Two-level map: an outer key selects an inner map of string settings. Standard Dictionary
        /// rules apply, so Add with an existing outer key throws while the indexer overwrites, and
        /// reading a missing key through the indexer throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> button = new Dictionary<string, Dictionary<string, string>>();

        public Dictionary<string, Dictionary<string, string>> Button
        {
            get { return button; }
            set { button = value; }
        }

        private Dictionary<string, Dictionary<string, string>> field = new Dictionary<string, Dictionary<string, string>>();

        public Dictionary<string, Dictionary<string, string>> Field
        {
            get { return field; }
            set { field = value; }
        }

        /// <summary>
        /// Same nested shape as Button and Field. The getter hands out the live instance, so
        /// changes made through it are seen by every holder of this object.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> verifyGlobal = new Dictionary<string, Dictionary<string, string>>();

        public Dictionary<string, Dictionary<string, string>> VerifyGlobal
        {
            get { return verifyGlobal; }
            set { verifyGlobal = value; }
        }

        /// <summary>
        /// Unlike the nested maps above, this map and the three submit maps below map one string
        /// key straight to one string value.
        /// </summary>
        private Dictionary<string, string> combSubmit = new Dictionary<string, string>();

        public Dictionary<string, string> CombSubmit
        {
            get { return combSubmit; }
            set { combSubmit = value; }
        }

        private Dictionary<string, string> loopSubmit = new Dictionary<string, string>();

        public Dictionary<string, string> LoopSubmit
        {
            get { return loopSubmit; }
            set { loopSubmit = value; }
        }

        private Dictionary<string, string> independenceSubmit = new Dictionary<string, string>();

        public Dictionary<string, string> IndependenceSubmit
        {
            get { return independenceSubmit; }
            set { independenceSubmit = value; }
        }

        private Dictionary<string, string> appointNumSubmit = new Dictionary<string, string>();

        public Dictionary<string, string> AppointNumSubmit
        {
            get { return appointNumSubmit; }
            set { appointNumSubmit = value; }
        }
    }
}
