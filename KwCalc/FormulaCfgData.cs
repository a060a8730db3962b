/*
 * Holds a level string, a folder string and an item type in public fields.
 */
namespace KwCalc
{
    class FormulaCfgData
    {
        public string strLevel;
        public string strFolder;
        public ITEMTYPE eItemType;

        public FormulaCfgData()
        {
        }     
        
    }  

}
