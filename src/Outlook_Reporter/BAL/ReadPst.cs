/*
 * Walks a mailbox folder tree recursively and writes three kinds of rows through one Operation
 * object created in the constructor: a four-field row for each folder with recoverable items, a
 * nine-field row for each item, and a three-field row for each visible attachment. IterateFolder
 * is the entry point. It gets a folder ID back from the folder insert and hands it, with the
 * caller's master ID, to MapObjectByItemType for each item it can read. It then recurses into
 * subfolders with the same master ID. MapObjectByItemType picks a branch by the numeric item type,
 * casts the object to the matching item class and fills fields in a fixed order. Errors are logged
 * and swallowed at field, item, attachment and folder level, so a failure stops at most the folder
 * it occurs in and that folder's subfolders.
 */
#region NameSpaces

using System;
using System.IO;
using System.Collections;
using Outlook_Reporter.DAL;
using PrinoVex.Recovery.Email;
using Outlook_Reporter.Common;
using PrinoVex.Recovery.Email.PFNative;

#endregion

#region NameSpace for BAL

namespace Outlook_Reporter.BAL
{
#region Class ReadPST
    /// <summary>
    /// The single Operation field is shared by every recursive IterateFolder call and every item
    /// and attachment write, so all rows of one walk go through the same data-layer object.
    /// </summary>
    internal class ReadPST
    {
        #region Member Variables

        // Declare member object for methods
        Operation objOperation;        

        #endregion
        #region Public Methods

        /**********************************************************************************
        ** Function Name   : IterateFolder
        **
        ** Description     : This function accepts Folder as primary parameter. If folder 
        **                   has item , the item understands the type of item inside and call
        **                   respective function for insertion of data
        **
        ** Input           : p_folder
        **
        ** Output          : void
        ***********************************************************************************/

        public void IterateFolder(Folder p_folder, int p_intMasterID)
        {
            // Any exception below is logged and swallowed. A failure stops this folder and the
            // subfolders under it, but not the caller's walk.
            try
            {
                // A folder with no recoverable items gets no folder row. Its subfolders are still
                // visited below.
                if (p_folder.TotalRecoverableEmails > 0)
                {
                    // The folder row holds four fields in this order: master ID, absolute path
                    // with one fixed substring removed, default folder type, and name.
                    string[] p_astrFolders = new string[4];
                    p_astrFolders[0] = p_intMasterID.ToString();

                    // Replace with an empty string removes every occurrence of the fixed
                    // substring, not only a leading one; a path that lacks it is stored unchanged.
                    p_astrFolders[1] = p_folder.AbsolutePath.Replace(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33360), "");
                    p_astrFolders[2] = p_folder.DefaultFolderType.ToString();
                    p_astrFolders[3] = p_folder.Name.ToString();
                    // The returned ID is the value that ties each item row written below to this
                    // folder; it goes into slot 0 of every item row.
                    int p_FolderID = objOperation.creatreDatabaseFolderTable(p_astrFolders);

                    object genericObject = null;
                    // Passed by ref to both GetItem and MapObjectByItemType, so between items it
                    // holds the type of the last item read; it is 0 only before the first fetch.
                    int p_iItemType = 0;

                    // Items are fetched by index from 0 up to TotalRecoverableEmails minus 1, and
                    // the property is read again on each pass of the loop.
                    for (int i = 0; i < p_folder.TotalRecoverableEmails; i++)
                    {
                        genericObject = null;

                        // When GetItem returns false, that index is skipped with no row and no log
                        // entry, and the loop goes on to the next index.
                        if (p_folder.GetItem(i, out genericObject, ref p_iItemType))
                        {
                            p_astrFolders = null;

                            // Every row this item produces carries the folder ID from the insert
                            // above and the caller's master ID.
                            MapObjectByItemType(genericObject, ref p_iItemType, p_FolderID, p_intMasterID);
                        }

                        genericObject = null;
                    }

                    // Called once per folder, after all its items, with no row and the flag true;
                    // each per-item call in MapObjectByItemType passes a row and false instead.
                    objOperation.creatreDatabaseEmailTable(null, true);
                }

                //to check whether folder has sub folder or not.
                if (p_folder.HasSubFolder)
                {
                    Folder p_subFolder = null;
                    // Every sub folder is visited by index. A null slot is skipped.
                    for (int i = 0; p_folder.GetFolder(i, out p_subFolder); i++)
                    {
                        if (p_subFolder != null)
                            IterateFolder(p_subFolder, p_intMasterID);
                    }
                }
            }

            catch (Exception ex1)
            {
                ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33380), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33436), ex1);
            }
        }


        #endregion

        #region Private Methods

        /**********************************************************************************
        ** Function Name   : MapObjectByItemType
        **
        ** Description     : This function accepts an Generic item Type , One by one based on
        **                   itemtype appropriate records are inserted. 
        **                   e.g if Item type is email so email attributes and attachments 
        **                   are inserted
        **
        ** Input           : p_genericObject
        **
        ** Output          : void
        ***********************************************************************************/

        private void MapObjectByItemType(object p_genericObject, ref int p_iItemType, int p_FolderID, int p_intMasterID)
        {
            // This outer try catches what the per-field handlers do not, such as a failed cast, an
            // unguarded Size read in the email, journal and list branches, or an unguarded field
            // in the note and list branches; in those cases the item gets no row and its
            // attachments are not read.
            try
            {
                string[] p_aryParameters = null;

                ArrayList p_arrList = null;

                EmailItem objEmailItem = null;

                ContactItem objContactItem = null;

                AppointmentItem objAppointmentItem = null;

                NoteItem objNoteItem = null;
                TaskItem objTaskItem = null;
                JournalItem objJournalItem = null;
                DistListItem objDistListItem = null;

                // intParamSeq is the next free slot in the row; each successful field write
                // advances it by one.
                int intParamSeq = 0;
                int p_lattchnTotl = 0;
                //Assign value 9 in case of pst , 8 in case of emlx
                int p_intMailBoxTableField = 9;

                // Every branch fills the nine slots in one order: folder ID, a fixed item-kind
                // label, size, attachment count, sender, recipients, sent time, read flag, master
                // ID. For example, an appointment with an empty sender gets the folder ID in slot
                // 0, its label in slot 1 and a fixed placeholder in slot 4.
                p_aryParameters = new string[p_intMailBoxTableField];

                // The numeric type from GetItem selects the branch. A value that matches no case
                // writes no row and leaves p_arrList null, so no attachment rows follow either.
                switch (p_iItemType)
                {

                    case (int)ItemType.EmailItem:
                        // A direct cast: if the object is not an EmailItem it throws, the outer
                        // catch logs it, and nothing is written for this item.
                        objEmailItem = (EmailItem)p_genericObject;
                        p_aryParameters[intParamSeq++] = p_FolderID.ToString();
                        // Each branch writes its own fixed label into this slot.
                        p_aryParameters[intParamSeq++] = CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33466);
                        p_aryParameters[intParamSeq++] = objEmailItem.Size.ToString();
                        try
                        {
                            // A null Attachments list counts as 0. The count is read before the
                            // index moves, so if the read throws, the increment in the catch keeps
                            // the later fields in their slots and this slot stays null.
                            p_lattchnTotl = objEmailItem.Attachments == null ? 0 : objEmailItem.Attachments.Count;
                            p_aryParameters[intParamSeq++] = p_lattchnTotl.ToString();
                        }
                        catch (Exception ex)
                        {
                            intParamSeq++;
                            ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33482), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33524), ex);
                        }
                        try
                        {
                            // A null or empty sender is replaced with a fixed placeholder. If
                            // reading the sender throws, it does so before the index moves, so the
                            // catch's increment leaves this slot null and keeps later fields in
                            // place.
                            if (objEmailItem.SenderEmailAddress == null || objEmailItem.SenderEmailAddress == "")
                            {
                                p_aryParameters[intParamSeq++] = CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33566);
                            }
                            else
                                p_aryParameters[intParamSeq++] = objEmailItem.SenderEmailAddress;
                        }
                        catch (Exception ex)
                        {
                            intParamSeq++;
                            ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33588), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33610), ex);
                        }
                        // This check sits outside any try, so an exception from reading To here
                        // goes to the outer catch and the item gets no row.
                        if (objEmailItem.To == null || objEmailItem.To == "")
                        {
                            p_aryParameters[intParamSeq++] = CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33652);
                        }
                        else
                        {
                            try
                            {
                                // Two fixed substrings are removed wherever they occur and the
                                // result is lowercased, so email rows store recipients in
                                // lowercase while the other branches store To as read or as a
                                // placeholder.
                                string p_strTo = objEmailItem.To.Replace(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33680), "");
                                p_strTo = p_strTo.Replace(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33686), "");
                                p_aryParameters[intParamSeq++] = p_strTo.ToLower();
                            }
                            catch (Exception ex)
                            {
                                intParamSeq++;
                                ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33692), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33714), ex);
                            }
                        }
                        try 
                        {
                            p_aryParameters[intParamSeq++] = objEmailItem.SentOn.ToString();
                        }
                        catch (Exception ex)
                        {
                            intParamSeq++;

                            ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33756), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33778), ex);

                        }
                        try 
                        {
                            p_aryParameters[intParamSeq++] = objEmailItem.Read.ToString();
                        }
                        catch (Exception ex)
                        {
                            intParamSeq++;
                            ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33820), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33842), ex);

                        }

                        try
                        {
                            p_aryParameters[intParamSeq++] = p_intMasterID.ToString();

                        }
                        catch (Exception ex)
                        {
                            ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33884), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33906), ex);

                        }
                        // The item row is written before its attachments are read, so an item
                        // whose attachment handling fails still keeps its row.
                        objOperation.creatreDatabaseEmailTable(p_aryParameters, false);

                        // The list is kept for the attachment pass after the switch; every branch
                        // sets p_arrList from its item's Attachments in the same way.
                        p_arrList = objEmailItem.Attachments;

                        break;

                    case (int)ItemType.ContactItem:

                        objContactItem = (ContactItem)p_genericObject;
                        // The contact branch uses the same nine slots; it guards each item read
                        // except the master ID write.
                        p_aryParameters[intParamSeq++] = p_FolderID.ToString();
                        p_aryParameters[intParamSeq++] = CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33948);
                        try
                        {
                            p_aryParameters[intParamSeq++] = objContactItem.Size.ToString();
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {
                            p_lattchnTotl = objContactItem.Attachments == null ? 0 : objContactItem.Attachments.Count;
                            p_aryParameters[intParamSeq++] = p_lattchnTotl.ToString();
                        }
                        catch (Exception ex)
                        {
                            intParamSeq++;
                            ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(33966), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34008), ex);

                        }
                        try
                        {
                            // Unlike the email and appointment branches, the contact, note, task,
                            // journal and list branches store sender and recipients as read, with
                            // no placeholder, so these slots can be null.
                            p_aryParameters[intParamSeq++] = objContactItem.SenderEmailAddress;
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {
                            p_aryParameters[intParamSeq++] = objContactItem.To;
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {
                            p_aryParameters[intParamSeq++] = objContactItem.SentOn.ToString();
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {

                            p_aryParameters[intParamSeq++] = objContactItem.Read.ToString();
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }

                        p_aryParameters[intParamSeq++] = p_intMasterID.ToString();
                        objOperation.creatreDatabaseEmailTable(p_aryParameters, false);

                        p_arrList = objContactItem.Attachments;
                        break;

                    case (int)ItemType.AppointmentItem:

                        objAppointmentItem = (AppointmentItem)p_genericObject;
                        p_aryParameters[intParamSeq++] = p_FolderID.ToString();
                        p_aryParameters[intParamSeq++] = CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34050);
                        try
                        {
                            p_aryParameters[intParamSeq++] = objAppointmentItem.Size.ToString();
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {
                            p_lattchnTotl = objAppointmentItem.Attachments == null ? 0 : objAppointmentItem.Attachments.Count;
                            p_aryParameters[intParamSeq++] = p_lattchnTotl.ToString();
                        }
                        catch (Exception ex)
                        {
                            intParamSeq++;
                            ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34076), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34094), ex);

                        }
                        try
                        {
                            // The appointment branch applies the email placeholder rule to sender
                            // and recipients, but stores the recipient text without stripping or
                            // lowercasing it.
                            if (objAppointmentItem.SenderEmailAddress == null || objAppointmentItem.SenderEmailAddress == "")
                            {
                                p_aryParameters[intParamSeq++] = CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34136);
                            }
                            else
                            {
                                p_aryParameters[intParamSeq++] = objAppointmentItem.SenderEmailAddress;
                            }
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {
                            if (objAppointmentItem.To == null || objAppointmentItem.To == "")
                                p_aryParameters[intParamSeq++] = CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34158);
                            else
                                p_aryParameters[intParamSeq++] = objAppointmentItem.To;
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {
                            p_aryParameters[intParamSeq++] = objAppointmentItem.SentOn.ToString();
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {
                            p_aryParameters[intParamSeq++] = objAppointmentItem.Read.ToString();
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }

                        p_aryParameters[intParamSeq++] = p_intMasterID.ToString();
                        objOperation.creatreDatabaseEmailTable(p_aryParameters, false);

                        p_arrList = objAppointmentItem.Attachments;
                        break;

                    case (int)ItemType.NoteItem:

                        // The note branch guards only Size and the attachment count.
                        objNoteItem = (NoteItem)p_genericObject;
                        p_aryParameters[intParamSeq++] = p_FolderID.ToString();
                        p_aryParameters[intParamSeq++] = CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34184);
                        try
                        {
                            p_aryParameters[intParamSeq++] = objNoteItem.Size.ToString();
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {
                            p_lattchnTotl = objNoteItem.Attachments == null ? 0 : objNoteItem.Attachments.Count;
                            p_aryParameters[intParamSeq++] = p_lattchnTotl.ToString();
                        }
                        catch (Exception ex)
                        {
                            intParamSeq++;
                            ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34206), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34248), ex);

                        }
                        // These four reads have no try of their own; an exception in any of them
                        // sends the item to the outer catch before the insert, so the note gets no
                        // row and no attachment rows.
                        p_aryParameters[intParamSeq++] = objNoteItem.SenderEmailAddress;
                        p_aryParameters[intParamSeq++] = objNoteItem.To;
                        p_aryParameters[intParamSeq++] = objNoteItem.SentOn.ToString();
                        p_aryParameters[intParamSeq++] = objNoteItem.Read.ToString();

                        p_aryParameters[intParamSeq++] = p_intMasterID.ToString();
                        objOperation.creatreDatabaseEmailTable(p_aryParameters, false);

                        p_arrList = objNoteItem.Attachments;
                        break;

                    case (int)ItemType.TaskItem:

                        // The task branch guards every item read, but sender and recipients get no
                        // placeholder.
                        objTaskItem = (TaskItem)p_genericObject;
                        p_aryParameters[intParamSeq++] = p_FolderID.ToString();
                        p_aryParameters[intParamSeq++] = CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34290);
                        try
                        {
                            p_aryParameters[intParamSeq++] = objTaskItem.Size.ToString();
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {
                            p_lattchnTotl = objTaskItem.Attachments == null ? 0 : objTaskItem.Attachments.Count;
                            p_aryParameters[intParamSeq++] = p_lattchnTotl.ToString();
                        }
                        catch (Exception ex)
                        {
                            intParamSeq++;
                            ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34302), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34344), ex);

                        }
                        try
                        {
                            p_aryParameters[intParamSeq++] = objTaskItem.SenderEmailAddress;
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {

                            p_aryParameters[intParamSeq++] = objTaskItem.To;
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {
                            p_aryParameters[intParamSeq++] = objTaskItem.SentOn.ToString();
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {
                            p_aryParameters[intParamSeq++] = objTaskItem.Read.ToString();
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        p_aryParameters[intParamSeq++] = p_intMasterID.ToString();
                        objOperation.creatreDatabaseEmailTable(p_aryParameters, false);

                        p_arrList = objTaskItem.Attachments;
                        break;

                    case (int)ItemType.JournalItem:

                        objJournalItem = (JournalItem)p_genericObject;
                        p_aryParameters[intParamSeq++] = p_FolderID.ToString();
                        p_aryParameters[intParamSeq++] = CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34386);
                        // As in the email branch, Size is read without a guard, so a failure here
                        // drops the whole journal item.
                        p_aryParameters[intParamSeq++] = objJournalItem.Size.ToString();
                        try
                        {
                            p_lattchnTotl = objJournalItem.Attachments == null ? 0 : objJournalItem.Attachments.Count;
                            p_aryParameters[intParamSeq++] = p_lattchnTotl.ToString();
                        }
                        catch (Exception ex)
                        {
                            intParamSeq++;
                            ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34404), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34446), ex);

                        }
                        try
                        {
                            p_aryParameters[intParamSeq++] = objJournalItem.SenderEmailAddress;
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {
                            p_aryParameters[intParamSeq++] = objJournalItem.To;
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        try
                        {
                            p_aryParameters[intParamSeq++] = objJournalItem.SentOn.ToString();
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                      
                        try
                        {
                            p_aryParameters[intParamSeq++] = objJournalItem.Read.ToString();
                        }
                        catch (Exception)
                        {
                            intParamSeq++;
                        }
                        p_aryParameters[intParamSeq++] = p_intMasterID.ToString();
                        objOperation.creatreDatabaseEmailTable(p_aryParameters, false);

                        p_arrList = objJournalItem.Attachments;

                        break;

                    case (int)ItemType.DistListItem:

                        // The list branch guards only the attachment count; Size and the four
                        // later fields go unguarded.
                        objDistListItem = (DistListItem)p_genericObject;
                        p_aryParameters[intParamSeq++] = p_FolderID.ToString();
                        p_aryParameters[intParamSeq++] = CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34488);
                        p_aryParameters[intParamSeq++] = objDistListItem.Size.ToString();
                        try
                        {
                            p_lattchnTotl = objDistListItem.Attachments == null ? 0 : objDistListItem.Attachments.Count;
                            p_aryParameters[intParamSeq++] = p_lattchnTotl.ToString();
                        }
                        catch (Exception ex)
                        {
                            intParamSeq++;
                            ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34506), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34548), ex);

                        }
                        p_aryParameters[intParamSeq++] = objDistListItem.SenderEmailAddress;
                        p_aryParameters[intParamSeq++] = objDistListItem.To;
                        p_aryParameters[intParamSeq++] = objDistListItem.SentOn.ToString();
                        p_aryParameters[intParamSeq++] = objDistListItem.Read.ToString();

                        p_aryParameters[intParamSeq++] = p_intMasterID.ToString();
                        objOperation.creatreDatabaseEmailTable(p_aryParameters, false);

                        p_arrList = objDistListItem.Attachments;

                        break;

                }

                // Attachments are processed only when the chosen branch set a list; a null list
                // ends the method with only the item row written.
                if (p_arrList != null)
                {
                    int p_iTotCount = p_arrList.Count;           
                    string[] p_aryAttachments = null;
                    int p_valueintcount;//this will hold the count of the value to be inserted into the multivalued paramter string 
                    // The foreach casts each element to Attachment; an element of another type
                    // throws outside the inner try, so the outer catch logs it and the remaining
                    // attachments are skipped.
                    foreach (Attachment mailAttachment in p_arrList)
                    {

                        try
                        {
                            // An attachment with no content bytes is skipped entirely, including
                            // the call with the true flag below. For example, an email with three
                            // attachments, one with empty content, one hidden, and one visible
                            // with no content ID, gives one attachment row and two true-flag
                            // calls.
                            if (mailAttachment.AsArray == null || mailAttachment.AsArray.Length == 0)
                                continue;
                            // Only attachments that are not hidden and have no content ID get a
                            // row; the rest still reach the true-flag call below but add no row.
                            if (mailAttachment.Hidden == false && mailAttachment.ContentID == null)
                            {
                                p_valueintcount = 0;
                                p_aryAttachments = new string[3];
                                // Only the file extension is stored, dot included: report.pdf
                                // gives .pdf, and a name with no extension gives an empty string.
                                p_aryAttachments[p_valueintcount++] = Path.GetExtension(mailAttachment.FileName);
                                p_aryAttachments[p_valueintcount++] = mailAttachment.FileSize.ToString();
                                // The attachment row links to the master ID only; no folder ID or
                                // item field is stored with it.
                                p_aryAttachments[p_valueintcount++] = p_intMasterID.ToString();
                                objOperation.AddRecordDatabaseAttachmentTable(p_aryAttachments, false);
                            }
                            p_aryAttachments = null;

                            // Called with null and true once for each attachment that passes the
                            // content check, whether or not a row was added for it, in the same
                            // form as the per-folder call in IterateFolder.
                            objOperation.AddRecordDatabaseAttachmentTable(p_aryAttachments, true);
                        }
                        catch (Exception ex)
                        {
                            // A failure here is logged and the loop moves on to the next
                            // attachment.
                            ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34590), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34644), ex);

                        }

                    }
                }

            }

            catch (Exception ex1)
            {
                ExceptionLogger.LogError(CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34686), CmD6QmcsgiPn76lhP6.LSH1IvEDia2sKbWgPr.ySdEOnZ47(34740), ex1);
            }
        }
        #endregion

        #region Constructor

        /**********************************************************************************
        ** Function Name   : ReadPST (Constructor)
        **
        ** Description     : Initialize member variables
        **
        ** Input           : Void
        **
        ** Output          : Void
        ***********************************************************************************/
        public ReadPST()
        {
            // Create Instance
            objOperation = new Outlook_Reporter.DAL.Operation();
            

        }
        #endregion
    }
#endregion
}
#endregion
