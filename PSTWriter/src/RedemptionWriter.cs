/*
 * Copies one recovered distribution list into a folder of the output store through the Redemption
 * RDO objects. SaveDistListToPST casts the generic item, gets the target folder from its path and
 * adds a new distribution-list item there. Header fields and members are copied one at a time,
 * most only when the source holds a usable value, so the new item keeps its defaults otherwise.
 * Attachments are walked twice: first contact photos are attached with their photo properties,
 * then every attachment is added from bytes, written to an Attach folder beside the output file,
 * or mapped as an embedded item. The item is saved once at the end, and an exception outside the
 * per-attachment handlers makes the method return false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Globalization;
using Logger;
using TORTEZA.SysMessagingItems;
using Redemption;

namespace PSTWriter
{
    public partial class RedemptionWriter: PSTWriter
    {
        /// <summary>
        /// Saves one recovered distribution list into the folder at p_strFolderPath: creates the
        /// item, copies header fields, members and attachments, then saves it. Returns false when
        /// the item is null or an exception kept it from being saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveDistListToPST(GenericMessageItem p_DistListItem,string p_strFolderPath)
        {
            // Used as the method name in the error log entries written from the attachment
            // handlers below.
            string strMethodName = "SaveDistListToPST";
            
            #region Save Distribution List Header
            // A null item returns false at once, before any folder or item is created in the
            // store.
            if (p_DistListItem == null)
            {
                return false;
            }

            // The cast sits outside the try block, so an item that is not a DistListItem throws
            // InvalidCastException to the caller instead of returning false.
            DistListItem objDistListItem =  (DistListItem)p_DistListItem;
	        RDODistListItem objRDODistListItem = null;
            RDOFolder objParentFolder = null;

	        try
	        {
		        // The returned folder's Items collection receives the new item, so every later
		        // call here writes into that folder.
		        objParentFolder = CreateFolderIfNotPresent(p_strFolderPath);

                // Items.Add returns a general item object; the cast to RDODistListItem is what
                // makes the list-specific members and AddMemberEx reachable.
                objRDODistListItem = (RDODistListItem)objParentFolder.Items.Add(rdoItemType.olDistributionListItem);
				
				// Most properties follow one pattern: they are copied only when the source value
				// is non-zero, true or non-empty, so a missing value leaves the new item's default
				// in place.
				if(objDistListItem._Reserved4>0)
				    objRDODistListItem._Reserved4 = objDistListItem._Reserved4 ;
				
				if(objDistListItem.AlternateRecipientAllowed)
				    objRDODistListItem.AlternateRecipientAllowed = objDistListItem.AlternateRecipientAllowed ;
				
				// Only contact photos are added here, with their photo properties. The Save
				// Attachments loop below adds or maps every other attachment, and writes a contact
				// photo's file without attaching it again.
				if (objDistListItem.Attachments != null && objDistListItem.Attachments.Count > 0)
                {
                    foreach (Attachment Attachment in objDistListItem.Attachments)
                    {
                        try
                        {
                            // Null entries and attachments that are not contact photos are skipped
                            // here and handled only by the second loop.
                            if (Attachment == null || !Attachment.AttachmentContactPhoto)
                            {
                                continue;
                            }
                            if (Attachment != null && !Attachment.IsEmbeded)
                            {
                                // The photo is added from its raw bytes with its type, position
                                // and display name.
                                RDOAttachment oRedAttach = objRDODistListItem.Attachments.Add(Attachment.AsArray, Attachment.Type, Attachment.Position, Attachment.DisplayName);
                                if (!string.IsNullOrEmpty(Attachment.DisplayName))
                                    oRedAttach.DisplayName = Attachment.DisplayName;
                                if (!string.IsNullOrEmpty(Attachment.FileName))
                                    oRedAttach.FileName = Attachment.FileName;
                                if (Attachment.Hidden)
                                    oRedAttach.Hidden = Attachment.Hidden;
                                if (!string.IsNullOrEmpty(Attachment.PathName))
                                    oRedAttach.PathName = Attachment.PathName;
                                if (Attachment.Position > 0)
                                    oRedAttach.Position = Attachment.Position;
								// These raw property tags are set through set_Fields; the
								// ContentID one is written only when the source has a value.
								if (!string.IsNullOrEmpty(Attachment.ContentID))
								   oRedAttach.set_Fields(0x3712001E, Attachment.ContentID);
								if(Attachment.AttachmentContactPhoto)
									oRedAttach.set_Fields(0x7FFF000B, Attachment.AttachmentContactPhoto);
								// A link ID of zero is written because the test is >= 0; only
								// negative IDs are left out.
								if(Attachment.AttachmentContactPhoto && Attachment.AttachmentLinkID>=0)
								    oRedAttach.set_Fields(0x7FFA0003, Attachment.AttachmentLinkID);
								
								// Each photo attachment is saved on its own as soon as its
								// properties are set.
								oRedAttach.Save();
                            }
                            else
                            {
                                // MapToRDOEmbeddedAttachmentObject takes the item by ref as
                                // object, so the typed item is first held in an object local.
                                object newRDOMailItem = objRDODistListItem;
                                RDOAttachment newRDOAttachment = null;
								MapToRDOEmbeddedAttachmentObject("torteza.sysmessagingitems.distlistitem", ref newRDOMailItem, ref newRDOAttachment, Attachment);
								if (newRDOAttachment != null)
                                {
                                    // The attachment returned by the mapping call is a COM object
                                    // and is released here so each pass does not keep a reference.
                                    Marshal.ReleaseComObject(newRDOAttachment);
                                    newRDOAttachment = null;
                                }
                                newRDOMailItem = null;		
							}
						}
						catch (Exception exp)
						{
							// A failure on one photo is logged and the loop goes on to the next
							// attachment; it does not stop the item from being saved.
							m_objLogFile.LogInformation("In Attachment loop");
							m_objLogFile.LogInformation(exp.Message);
							m_objLogFile.LogInformation(exp.StackTrace);
						}
					}
                }
				if(objDistListItem.AutoForwarded)
				    objRDODistListItem.AutoForwarded = objDistListItem.AutoForwarded ;
				
				if(!String.IsNullOrEmpty(objDistListItem.BCC))
				   objRDODistListItem.BCC= objDistListItem.BCC ;
				
				if(!String.IsNullOrEmpty(objDistListItem.BillingInformation))
				   objRDODistListItem.BillingInformation= objDistListItem.BillingInformation ;
				
				if(!String.IsNullOrEmpty(objDistListItem.Body))
				   objRDODistListItem.Body= objDistListItem.Body ;
				
				// Only body formats 1 to 3 are copied; zero or any larger value leaves the
				// default.
				if(objDistListItem.BodyFormat >0 && objDistListItem.BodyFormat<4)
				   objRDODistListItem.BodyFormat= objDistListItem.BodyFormat ;
				
				if(!String.IsNullOrEmpty(objDistListItem.Categories))
				   objRDODistListItem.Categories= objDistListItem.Categories ;
				
				if(!String.IsNullOrEmpty(objDistListItem.CC))
				   objRDODistListItem.CC= objDistListItem.CC ;
				
				if(objDistListItem.CheckSum>0)
				   objRDODistListItem.CheckSum= objDistListItem.CheckSum ;
				
				if(!String.IsNullOrEmpty(objDistListItem.Companies))
				   objRDODistListItem.Companies= objDistListItem.Companies ;
				
				if(!String.IsNullOrEmpty(objDistListItem.ConversationTopic))
				   objRDODistListItem.ConversationTopic= objDistListItem.ConversationTopic ;
				
				// The 4500-01-01 date is treated as "no date", so the property is left at its
				// default rather than set to it. It is read in the invariant culture, as any
				// other would misread it or fail. The same check guards the other date fields
				// below.
				if(objDistListItem.DeferredDeliveryTime!= DateTime.Parse("1/1/4500 12:00:00 AM", CultureInfo.InvariantCulture))
				     objRDODistListItem.DeferredDeliveryTime= objDistListItem.DeferredDeliveryTime ;
				
				if(objDistListItem.DeleteAfterSubmit)
				    objRDODistListItem.DeleteAfterSubmit = objDistListItem.DeleteAfterSubmit ;
				
				if(!String.IsNullOrEmpty(objDistListItem.DLName))
				   objRDODistListItem.DLName= objDistListItem.DLName ;
				
				if(objDistListItem.DownloadPictures)
				    objRDODistListItem.DownloadPictures = objDistListItem.DownloadPictures ;
				
				// Expiry also skips DateTime.MinValue (0001-01-01), the value of an unset
				// DateTime, as well as the 4500-01-01 marker.
				if(objDistListItem.ExpiryTime != DateTime.Parse("1/1/4500 12:00:00 AM", CultureInfo.InvariantCulture)
					&& objDistListItem.ExpiryTime != DateTime.Parse("1/1/0001 12:00:00 AM", CultureInfo.InvariantCulture)  )
				    objRDODistListItem.ExpiryTime = objDistListItem.ExpiryTime ;
				
				if(objDistListItem.FlagDueBy != DateTime.Parse("1/1/4500 12:00:00 AM", CultureInfo.InvariantCulture)
					&& objDistListItem.FlagDueBy != DateTime.Parse("1/1/0001 12:00:00 AM", CultureInfo.InvariantCulture)  )
				    objRDODistListItem.FlagDueBy = objDistListItem.FlagDueBy ;
				
				// Flag icons are copied only in the range 1 to 6.
				if(objDistListItem.FlagIcon>0 &&  objDistListItem.FlagIcon<=6)
				    objRDODistListItem.FlagIcon = objDistListItem.FlagIcon ;
				
				if(!String.IsNullOrEmpty(objDistListItem.FlagRequest))
				   objRDODistListItem.FlagRequest= objDistListItem.FlagRequest ;

				if(objDistListItem.FlagStatus>0)
				   objRDODistListItem.FlagStatus= objDistListItem.FlagStatus ;
				
				if(objDistListItem.HidePaperClip)
				    objRDODistListItem.HidePaperClip = objDistListItem.HidePaperClip ;
				
				if(!String.IsNullOrEmpty(objDistListItem.HTMLBody))
				   objRDODistListItem.HTMLBody= objDistListItem.HTMLBody ;
				
				// Unlike most numeric fields, importance 0 is copied as well, so the accepted
				// range is 0 to 2.
				if(objDistListItem.Importance>=0 && objDistListItem.Importance<=2)
				    objRDODistListItem.Importance = objDistListItem.Importance ;

				if(objDistListItem.InternetCodepage >0)
				   objRDODistListItem.InternetCodepage= objDistListItem.InternetCodepage ;

				if(objDistListItem.Members!=null)
				{
					// Each member is added with its name, address and type; a null Members list
					// adds none.
					foreach(DistListEntry Member in objDistListItem.Members)
					{
						objRDODistListItem.AddMemberEx(Member.Name, Member.EmailID, Member.Type);
					}
				}
				if(!String.IsNullOrEmpty(objDistListItem.MessageClass))
				   objRDODistListItem.MessageClass= objDistListItem.MessageClass ;
				
				if(!String.IsNullOrEmpty(objDistListItem.Mileage))
				   objRDODistListItem.Mileage= objDistListItem.Mileage ;
				
				if(objDistListItem.NoAging)
				    objRDODistListItem.NoAging = objDistListItem.NoAging ;
				
				if(objDistListItem.OriginatorDeliveryReportRequested)
				    objRDODistListItem.OriginatorDeliveryReportRequested = objDistListItem.OriginatorDeliveryReportRequested ;

				if(objDistListItem.ReadReceiptRequested)
				    objRDODistListItem.ReadReceiptRequested = objDistListItem.ReadReceiptRequested ;
				
				if(!String.IsNullOrEmpty(objDistListItem.ReceivedByName))
				   objRDODistListItem.ReceivedByName= objDistListItem.ReceivedByName ;
				
				if(!String.IsNullOrEmpty(objDistListItem.ReceivedOnBehalfOfEntryID))
				   objRDODistListItem.ReceivedOnBehalfOfEntryID= objDistListItem.ReceivedOnBehalfOfEntryID ;
				
				if(!String.IsNullOrEmpty(objDistListItem.ReceivedOnBehalfOfName))
				   objRDODistListItem.ReceivedOnBehalfOfName= objDistListItem.ReceivedOnBehalfOfName ;
				
				if(objDistListItem.ReceivedTime!=DateTime.Parse("1/1/4500 12:00:00 AM", CultureInfo.InvariantCulture))
				    objRDODistListItem.ReceivedTime= objDistListItem.ReceivedTime  ;
				
				if(objDistListItem.RecipientReassignmentProhibited)
				    objRDODistListItem.RecipientReassignmentProhibited = objDistListItem.RecipientReassignmentProhibited ;

				if(objDistListItem.ReminderOverrideDefault)
				    objRDODistListItem.ReminderOverrideDefault = objDistListItem.ReminderOverrideDefault ;
				
				if(objDistListItem.ReminderPlaySound)
				    objRDODistListItem.ReminderPlaySound= objDistListItem.ReminderPlaySound ;
				
				// ReminderSet is written in both cases, so a false source value is set explicitly
				// rather than left at the default.
				if(objDistListItem.ReminderSet )
					  objRDODistListItem.ReminderSet = true;
				else
					  objRDODistListItem.ReminderSet = false;
				
				if(!String.IsNullOrEmpty(objDistListItem.ReminderSoundFile))
				   objRDODistListItem.ReminderSoundFile= objDistListItem.ReminderSoundFile ;
				
				if(objDistListItem.ReminderTime !=DateTime.Parse("1/1/4500 12:00:00 AM", CultureInfo.InvariantCulture)  )
				     objRDODistListItem.ReminderTime = objDistListItem.ReminderTime ;
				
				if(!String.IsNullOrEmpty(objDistListItem.RTFBody))
				   objRDODistListItem.RTFBody= objDistListItem.RTFBody ;
				
				if(!String.IsNullOrEmpty(objDistListItem.SenderEmailAddress))
				   objRDODistListItem.SenderEmailAddress= objDistListItem.SenderEmailAddress ;
				
				if(!String.IsNullOrEmpty(objDistListItem.SenderEmailType))
				   objRDODistListItem.SenderEmailType= objDistListItem.SenderEmailType ;
				
				if(!String.IsNullOrEmpty(objDistListItem.SenderEntryID))
				   objRDODistListItem.SenderEntryID= objDistListItem.SenderEntryID ;
				
				if(!String.IsNullOrEmpty(objDistListItem.SenderName))
				   objRDODistListItem.SenderName= objDistListItem.SenderName ;
				
				// Sensitivity is copied only in the range 0 to 3.
				if(objDistListItem.Sensitivity>=0 && objDistListItem.Sensitivity<4)
				      objRDODistListItem.Sensitivity = objDistListItem.Sensitivity ;

				// Sent is set to true for every saved list, whatever the source item held.
				objRDODistListItem.Sent= true ;
				
				if(objDistListItem.SentOn!=DateTime.Parse("1/1/4500 12:00:00 AM", CultureInfo.InvariantCulture)  )
				     objRDODistListItem.SentOn = objDistListItem.SentOn ;
				
				if(!String.IsNullOrEmpty(objDistListItem.SentOnBehalfOfEmailAddress))
				   objRDODistListItem.SentOnBehalfOfEmailAddress= objDistListItem.SentOnBehalfOfEmailAddress ;
				
				if(!String.IsNullOrEmpty(objDistListItem.SentOnBehalfOfEmailType))
				   objRDODistListItem.SentOnBehalfOfEmailType= objDistListItem.SentOnBehalfOfEmailType ;
				
				if(!String.IsNullOrEmpty(objDistListItem.SentOnBehalfOfEntryID))
				   objRDODistListItem.SentOnBehalfOfEntryID= objDistListItem.SentOnBehalfOfEntryID ;
				
				if(!String.IsNullOrEmpty(objDistListItem.SentOnBehalfOfName))
				   objRDODistListItem.SentOnBehalfOfName= objDistListItem.SentOnBehalfOfName ;
				
				if(!String.IsNullOrEmpty(objDistListItem.Subject))
				   objRDODistListItem.Subject= objDistListItem.Subject ;

				if(!String.IsNullOrEmpty(objDistListItem.To))
				    objRDODistListItem.To = objDistListItem.To ;
				
				if(!String.IsNullOrEmpty(objDistListItem.VotingOptions))
				   objRDODistListItem.VotingOptions= objDistListItem.VotingOptions ;
				
				if(!String.IsNullOrEmpty(objDistListItem.VotingResponse))
				   objRDODistListItem.VotingResponse= objDistListItem.VotingResponse ;
				
			    // Flags is written through a raw property tag on every call, zero included, unlike
			    // the guarded fields above.
			    objRDODistListItem.set_Fields(0x0E070003, objDistListItem.Flags);
				// Failures on this named property are logged and swallowed here, so they do not
				// stop the rest of the copy or the save.
				try
				{
				    if(!String.IsNullOrEmpty(objDistListItem.Contacts))
				    objRDODistListItem.set_Fields("http://schemas.microsoft.com/mapi/id/{00062008-0000-0000-C000-000000000046}/853A101F",objDistListItem.Contacts);
				}
				catch(Exception ex)
				{
					m_objLogFile.LogInformation(ex.Message);
					m_objLogFile.LogInformation(ex.StackTrace);
				}

				#endregion Save Distribution List Header

				#region Save Attachments

                // This second pass runs over every attachment by index; the index i is also passed
                // as the position for file attachments.
                if (objDistListItem.Attachments != null && objDistListItem.Attachments.Count > 0)
                {
                    // Shared across iterations and released in the finally block, so each pass
                    // starts with null.
                    RDOAttachment oRedAttach = null;
                    for (int i = 0; i < objDistListItem.Attachments.Count; i++)
                    {
						try
						{
							Attachment Attachment = (Attachment)objDistListItem.Attachments[i];
							if (Attachment != null)
							{
								#region Save OLE Attachments

								// OLE objects are added straight from their bytes and saved, with
								// no file on disk.
								if (Attachment.IsOLEObject)
								{
									oRedAttach = objRDODistListItem.Attachments.Add(Attachment.AsArray, Attachment.Type, Attachment.Position, Attachment.DisplayName);
                                    oRedAttach.Save();
								}

								#endregion Save OLE Attachments

								#region Save File or Embeded Attachments
								else
								{
									if (!Attachment.IsEmbeded)
									{
                                        // Files go into an Attach folder next to the output file;
                                        // for m_pstFileName C:\out\a.pst the path is
                                        // C:\out\Attach, created if absent.
                                        string strFilePath = System.IO.Path.GetDirectoryName(m_pstFileName);
										strFilePath = strFilePath + Path.DirectorySeparatorChar + "Attach";
										if (!Directory.Exists(strFilePath))
										{
											Directory.CreateDirectory(strFilePath);
										}

										#region Save File Attachement
										// The name falls back from FileName to DisplayName to
										// Sys_Recovered plus the extension, for example
										// Sys_Recovered.jpg when only .jpg is known, and finally
										// to plain Sys_Recovered.
										string attachFileName = string.Empty;
										if (!string.IsNullOrEmpty(Attachment.FileName))
										{
											attachFileName = Attachment.FileName;
										}
										else
                                        if (!string.IsNullOrEmpty(Attachment.DisplayName))
										{
											attachFileName = Attachment.DisplayName;
										}
										else
										   if(!string.IsNullOrEmpty(Attachment.Extension))
											{
												attachFileName="Sys_Recovered"+Attachment.Extension;
											}
										   else
										   {
                                                attachFileName = "Sys_Recovered";
										   }
										// The chosen name goes through removeInvalidChar before it
										// becomes part of a path.
										attachFileName = removeInvalidChar(attachFileName);
										// Each branch appends the same sanitized name to the
										// Attach folder.
										if (!string.IsNullOrEmpty(Attachment.FileName))
										{
											strFilePath = strFilePath + Path.DirectorySeparatorChar +attachFileName ;
                                        }
                                        else if (!string.IsNullOrEmpty(Attachment.DisplayName))
                                        {
                                            strFilePath = strFilePath + Path.DirectorySeparatorChar + attachFileName;
                                        }
                                        else
                                        {
                                            strFilePath = strFilePath + Path.DirectorySeparatorChar + attachFileName;
                                        }

                                        Byte[] bytes = Attachment.AsArray;
                                        // A failed write is logged and rethrown, so this
                                        // attachment is skipped rather than attached from a file
                                        // an earlier item left under the same name.
                                        try
                                        {
                                            // WriteAllBytes replaces any file of the same name, so
                                            // two attachments with one name share a single path on
                                            // disk.
                                            File.WriteAllBytes(strFilePath, bytes);
                                        }
                                        catch (Exception ex)
                                        {
                                            m_objLogFile.LogError(CLASS_NAME, strMethodName, "Exception in write bytes", ex);
                                            throw;
                                        }
										// The file is attached by value from the path just
										// written, under the source FileName rather than the
										// fallback name used on disk.
										if(!Attachment.AttachmentContactPhoto)
									        objRDODistListItem.Attachments.Add(strFilePath, rdoAttachmentType.olByValue, i, Attachment.FileName);										
									    #endregion Save File Attachement
								    }
									#region Map Outlook native Attachments to Redemption
									else
									{
                                        // Embedded attachments are mapped through the same call as
                                        // in the photo loop; the attachment it returns lands in
                                        // oRedAttach and is released in the finally block.
                                        object newRDOMailItem = objRDODistListItem;
										MapToRDOEmbeddedAttachmentObject("torteza.sysmessagingitems.distlistitem", ref newRDOMailItem, ref oRedAttach, Attachment);
										newRDOMailItem = null;
									}	
									#endregion Map Outlook native Attachments to Redemption
								}

								#endregion Save File or Embeded Attachments
							}
                        }
						catch (Exception exp)
						{
							// A failure on one attachment, including a rethrown write error, is
							// logged and the loop continues with the next index.
							m_objLogFile.LogError( CLASS_NAME, strMethodName, "While adding attachment :: ", exp);
						}
						finally
						{
							if (oRedAttach != null)
							{
								// Releasing here, on success or failure, keeps a COM reference
								// from outliving its iteration.
								Marshal.ReleaseComObject(oRedAttach);
								oRedAttach = null;
							}
						}						
					}
				}
				#endregion Save Attachments				
				// The item is saved only once, after header, members and all attachments are set;
				// an exception here reaches the outer catch.
				objRDODistListItem.Save();
			}	
            catch (Exception ex)
			{
				// Any exception not caught by the inner handlers lands here, is logged with its
				// stack trace and makes the method report failure.
				m_objLogFile.LogInformation(ex.Message);
				m_objLogFile.LogInformation(ex.StackTrace);
				// The item was not saved.
				return false;
			}
              // Reached only when the final Save completed without throwing.
              return true;
        }
    }
}
