/*
 * Plain data holders. TallyPermissionOut describes one module row with its id, its name, whether
 * it is selected and a mode string. TallyPermissionEntity pairs a status code, a message and an
 * extra out string with a list of those rows. The entity's constructor creates an empty list, so
 * callers can add rows at once, but the public setter can still replace it, null included. Neither
 * class checks or copies anything: every property reads and writes its backing field directly.
 */
using Sapphire.Ohu.BaseFramework;
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using Sapphire.Ohu.BusinessLogic.Framework.BaseFrameworkBL;
using Sapphire.Ohu.DataAccess.Framework.BaseDA;
using System.Collections.Generic;

namespace BeltaRia
{
    public class TallyPermissionOut
    {
        private int _ModuleId;

        public int ModuleId
        {
            get { return _ModuleId; }
            set { _ModuleId = value; }
        }

        private string _ModuleName;

        public string ModuleName
        {
            get { return _ModuleName; }
            set { _ModuleName = value; }
        }


        private bool _Selected;

        public bool Selected
        {
            get { return _Selected; }
            set { _Selected = value; }
        }


        private string _Mode;

        public string Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }
    }

    public class TallyPermissionEntity
    {
        private int _StatusCode;

        public int StatusCode
        {
            get { return _StatusCode; }
            set { _StatusCode = value; }
        }

        private string _Message;

        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        private string _ExtraOutParam;

        public string ExtraOutParam
        {
            get { return _ExtraOutParam; }
            set { _ExtraOutParam = value; }
        }

        public TallyPermissionEntity()
        {
            TallyPermissionList = new List<TallyPermissionOut>();
        }

        private List<TallyPermissionOut> _TallyPermissionList;

        public List<TallyPermissionOut> TallyPermissionList
        {
            get { return _TallyPermissionList; }
            set { _TallyPermissionList = value; }
        }
    }
}
