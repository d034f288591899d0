using GarvedexEntity;

namespace DalmeVio.UC
{
    public static class Tools
    {
        /// <summary>
        /// Code "200" when key detection has finished and exactly one key is in; otherwise the
        /// message says which of the three checks failed, as btnBF_Click words them.
        /// </summary>
        public static RetEntity<string> IsNormal()
        {
            RetEntity<string> retEntity = new RetEntity<string>();
            if (Program.configEntity.IsJc)
                retEntity.msg = "正在检测中，请检测完成再操作！";
            else if (Program.configEntity.KeyNum == 0)
                retEntity.msg = "请插入CA锁！";
            else if (Program.configEntity.KeyNum > 1)
                retEntity.msg = "只能插入一把锁！";
            else
                retEntity.code = "200";
            return retEntity;
        }
    }
}
