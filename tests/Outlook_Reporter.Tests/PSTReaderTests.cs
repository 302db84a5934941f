using System;
using System.IO;
using PrinoVex.Recovery.Email;
using Xunit;

namespace Outlook_Reporter.Tests
{
    public class PSTReaderTests
    {
        private static Folder SubFolder(Folder p_objParent, string p_strName)
        {
            Folder objFolder;
            for (int i = 0; p_objParent.GetFolder(i, out objFolder); i++)
            {
                if (objFolder.Name == p_strName)
                    return objFolder;
            }
            return null;
        }

        [Theory]
        [InlineData("sample1.pst", "Sample1", true, 106589)]
        [InlineData("sample2.pst", "Sample2", false, 103861)]
        public void SampleMailIsReadWithItsAttachment(string p_strFile, string p_strFolder, bool p_bUnicode, int p_iSize)
        {
            Folder objRoot = PSTReaderManager.OpenPST(TestFiles.Pst(p_strFile));
            Assert.Equal(p_bUnicode, PSTReaderManager.m_bUnicode);

            Folder objTop;
            Assert.True(objRoot.GetFirstSubFolder(out objTop));
            Folder objFolder = SubFolder(objTop, p_strFolder);
            Assert.NotNull(SubFolder(objTop, "Deleted Items"));
            Assert.Equal(1, objFolder.TotalRecoverableEmails);
            Assert.Equal("\\" + objTop.Name + "\\" + p_strFolder, objFolder.AbsolutePath);

            object objItem = null;
            int iType = -1;
            Assert.True(objFolder.GetFirstItem(out objItem, ref iType));
            EmailItem objMail = Assert.IsType<EmailItem>(objItem);
            Assert.Equal(p_iSize, objMail.Size);
            Assert.True(objMail.Read);
            Assert.False(objMail.IsDeleted);
            Assert.Equal("Here is a sample message", objMail.Subject);
            Assert.Equal("/O=MICROSOFT/OU=NORTHAMERICA/CN=RECIPIENTS/CN=TERRYMAH1", objMail.SenderEmailAddress);
            Assert.Equal("Terry Mahaffey", objMail.To);
            Assert.Equal(new DateTime(2010, 3, 15, 17, 12, 5), objMail.SentOn);
            Assert.Single(objMail.Recipients);

            Attachment objAttachment = (Attachment)Assert.Single(objMail.Attachments);
            Assert.Equal("leah_thumper.jpg", objAttachment.FileName);
            Assert.Equal(93142, objAttachment.AsArray.Length);
        }

        [Fact]
        public void ContactsDistributionListAndAppointmentAreRead()
        {
            Folder objRoot = PSTReaderManager.OpenPST(TestFiles.Pst("dist-list.pst"));
            Folder objTop;
            objRoot.GetFirstSubFolder(out objTop);

            Folder objContacts = SubFolder(objTop, "Contacts");
            Assert.Equal(2, objContacts.TotalRecoverableEmails);
            object objFirst, objSecond;
            int iType = 0;
            Assert.True(objContacts.GetItem(0, out objFirst, ref iType));
            Assert.True(objContacts.GetItem(1, out objSecond, ref iType));
            ContactItem objContact = objFirst is DistListItem ? (ContactItem)objSecond : (ContactItem)objFirst;
            DistListItem objList = objFirst as DistListItem ?? Assert.IsType<DistListItem>(objSecond);
            Assert.IsType<ContactItem>(objContact);
            Assert.Equal(953, objContact.Size);
            Assert.Equal(new DateTime(2014, 5, 25, 13, 58, 28), objContact.SentOn);
            Assert.Equal(1164, objList.Size);
            Assert.Equal(new DateTime(2014, 5, 25, 13, 58, 59), objList.SentOn);

            Folder objCalendar = SubFolder(objTop, "Calendar");
            object objItem;
            Assert.True(objCalendar.GetFirstItem(out objItem, ref iType));
            Assert.Equal((int)iMailItemType.olAppointment, iType);
            AppointmentItem objAppointment = Assert.IsType<AppointmentItem>(objItem);
            Assert.Equal(22533, objAppointment.Size);
            Assert.Equal(new DateTime(2016, 8, 2, 0, 27, 12), objAppointment.SentOn);
            Assert.Equal("Test appointment", objAppointment.Subject);
            Assert.False(objAppointment.IsDeleted);
            Assert.StartsWith("{\\rtf1", objAppointment.RTFBody);
            Assert.Equal(2, objAppointment.Attachments.Count);
            foreach (Attachment objAttachment in objAppointment.Attachments)
                Assert.Null(objAttachment.AsArray);
        }

        [Fact]
        public void TaskAndAppointmentTakeTheirFieldsFromTheRow()
        {
            System.Data.DataTable objTaskTable = new System.Data.DataTable();
            foreach (string strColumn in new[] { "Importance", "Sensitivity", "Status" })
                objTaskTable.Columns.Add(strColumn);
            TaskItem objTask = new TaskItem(1, objTaskTable.Rows.Add("2", "3", "4"), null);
            Assert.Equal(new[] { 2, 3, 4 }, new[] { objTask.Importance, objTask.Sensitivity, objTask.Status });

            System.Data.DataTable objTable = new System.Data.DataTable();
            objTable.Columns.Add("PR_HTML/-4093-", typeof(object));
            objTable.Columns.Add("PR_MESSAGE_CODEPAGE/-3065-", typeof(object));
            AppointmentItem objAppointment = new AppointmentItem(1, objTable.Rows.Add(System.Text.Encoding.UTF8.GetBytes("<p>Café</p>"), 65001), null, null);
            Assert.Equal("<p>Café</p>", objAppointment.HTMLBody);
        }

        [Fact]
        public void TextFileFailsToOpen()
        {
            string strFile = Path.GetTempFileName();
            File.WriteAllText(strFile, "This is not an Outlook archive.");
            Assert.Throws<InvalidDataException>(() => PSTReaderManager.OpenPST(strFile));
            Assert.Throws<FileNotFoundException>(() => PSTReaderManager.OpenPST(strFile + ".missing"));
        }

        [Fact]
        public void SubFoldersAndMessagesAreFoundAmongIdsOfEveryLength()
        {
            System.Data.DataTable objTable = new System.Data.DataTable();
            objTable.Columns.Add("FolderID");
            objTable.Columns.Add("ParentFolderID");
            string[,] ids = { { "290", "290" }, { "32802", "290" }, { "8354", "32802" }, { "1000066", "32802" }, { "32834", "8354" }, { "99", "290" } };
            Folder[] folders = new Folder[ids.GetLength(0)];
            for (int i = 0; i < folders.Length; i++)
                folders[i] = new Folder(objTable.Rows.Add(ids[i, 0], ids[i, 1]), (PSTReader32Bit)null);
            foreach (Folder objFolder in folders)
            {
                objFolder.GetSubFoldersList(ref objTable);
                objFolder.GetObjectLinks(ref folders);
            }

            Assert.Equal(2, folders[0].TotalRecoverableSubfolders);
            Assert.Equal(2, folders[1].TotalRecoverableSubfolders);
            Folder objChild;
            Assert.True(folders[2].GetFirstSubFolder(out objChild));
            Assert.Same(folders[4], objChild);
            for (int iPass = 0; iPass < 2; iPass++)
            {
                Assert.True(folders[1].GetFirstSubFolder(out objChild));
                Assert.True(folders[1].GetNextSubFolder(out objChild));
                Assert.False(folders[1].GetNextSubFolder(out objChild));
            }

            objTable.Columns.Add("IsDeleted");
            objTable.Columns.Add("3001001F");
            objTable.Rows[4]["IsDeleted"] = "1";
            objTable.Rows[4]["3001001F"] = "Old";
            Folder[] subFolders;
            Assert.True(folders[2].GetSubFolders(ref objTable, out subFolders));
            Folder objOld = Assert.Single(subFolders);
            Assert.Equal(new object[] { 32834L, 8354L, true, "Old" }, new object[] { objOld.FolderID, objOld.ParentID, objOld.IsDeleted, objOld.Name });

            PSTReaderManager.m_dTblEmail = new System.Data.DataTable();
            foreach (string strColumn in new[] { "EmailID", "NID", "FolderID", "PR_PARENT_NID" })
                PSTReaderManager.m_dTblEmail.Columns.Add(strColumn);
            LeafNodeDictionary<long, BTreeDescLeafNode> nodes = new LeafNodeDictionary<long, BTreeDescLeafNode>();
            System.Collections.ArrayList messages = new System.Collections.ArrayList();
            foreach (long lId in new long[] { 36, 2097156, 1048612, 100, 32772 })
            {
                PSTReaderManager.m_dTblEmail.Rows.Add(lId.ToString(), lId.ToString(), "32802", "32802");
                nodes[lId] = new BTreeDescLeafNode { Id = lId, ParentID = 32802 };
                messages.Add(lId);
            }
            Assert.True(folders[1].GetEmailList(ref nodes, messages));
            Assert.Equal(5, folders[1].TotalRecoverableEmails);
        }
    }
}
