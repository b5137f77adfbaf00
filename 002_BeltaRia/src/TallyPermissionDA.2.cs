using Sapphire.Ohu.BaseFramework;
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using Sapphire.Ohu.BusinessLogic.Framework.BaseFrameworkBL;
using Sapphire.Ohu.DataAccess.Framework.BaseDA;

namespace BeltaRia
{
}
