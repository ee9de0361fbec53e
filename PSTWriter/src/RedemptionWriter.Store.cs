using System;
using Redemption;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;

namespace PSTWriter
{
    /// <summary>
    /// Writes a PST store through Redemption: the store at CreateWriterParams.p_strPath is opened,
    /// or made, at construction and saved by Release.
    /// </summary>
    public partial class RedemptionWriter
    {
        private const string CLASS_NAME = "RedemptionWriter";
        private RDOSession m_objSession;
        private RDOStore m_objStore;

        public RedemptionWriter(CreateWriterParams p_objParams)
            : base(p_objParams)
        {
            m_objSession = new RDOSession();
            m_objStore = m_objSession.LogonPstStore(m_pstFileName);
        }

        /// <summary>
        /// Adds the item to the folder at DestinationFolderPath: a mail by importing the EML file
        /// it was written to, a distribution list through SaveDistListToPST.
        /// </summary>
        public override bool AddItem(Folder p_objFolder, CreateParams p_objCreateParams)
        {
            if (p_objCreateParams.objGenericMsgItem is DistListItem)
            {
                return SaveDistListToPST(p_objCreateParams.objGenericMsgItem, p_objCreateParams.DestinationFolderPath);
            }
            try
            {
                RDOMail objRDOMail = (RDOMail)CreateFolderIfNotPresent(p_objCreateParams.DestinationFolderPath).Items.Add(rdoItemType.olMailItem);
                objRDOMail.Import(((Mail)p_objCreateParams.objGenericMsgItem).m_strEMLFilePath, rdoSaveAsType.olRFC822);
                objRDOMail.Save();
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "AddItem", "Item not added to " + m_pstFileName, ex);
                return false;
            }
        }

        public override void AddFolder(Folder p_objFolder)
        {
            CreateFolderIfNotPresent(p_objFolder.m_folderPath);
        }

        public override void Release()
        {
            m_objSession.Logoff();
        }

        /// <summary>
        /// The folder at a path such as "Inbox\Projects" below the top of the store; each missing
        /// level is made.
        /// </summary>
        private RDOFolder CreateFolderIfNotPresent(string p_strFolderPath)
        {
            RDOFolder objFolder = m_objStore.IPMRootFolder;
            foreach (string strName in p_strFolderPath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                objFolder = objFolder.Folders.Item(strName) ?? objFolder.Folders.Add(strName);
            }
            return objFolder;
        }

        /// <summary>
        /// Attaches an embedded item to p_objRDOItem by its content.
        /// </summary>
        private void MapToRDOEmbeddedAttachmentObject(string p_strItemClass, ref object p_objRDOItem, ref RDOAttachment p_objRDOAttachment, Attachment p_objAttachment)
        {
            p_objRDOAttachment = ((RDODistListItem)p_objRDOItem).Attachments.Add(p_objAttachment.AsArray, rdoAttachmentType.olByValue, p_objAttachment.Position, p_objAttachment.DisplayName);
            p_objRDOAttachment.Save();
        }
    }
}
