namespace CTNet
{
    // Events that CTClient raises to Calc Helper through CtClientEvent.
    public enum ctEvent
    {
        cbcBoxSelReq,
        cbcBoxSets,
        cbcBoxUnSel,
        cbcBoxSetsFileNack,
        dfrBoxSelReq,
        boxSelOff,
        connected,
        connectFail,
        shutdown,
        saveDoc,
        saveUnlockDoc,
        docLock,
        docUnLock
    }

    // Where box selections are sent: nowhere, Checkbox Control, Dataflow Retriever or the document.
    public enum boxSelDest
    {
        off,
        chkBoxCtrl,
        dfRetriever,
        document
    }

    // Result of VSCFileInfo.VerifyFileInfo().
    public enum verifyFile
    {
        fileOk,
        nullEmptyPath,
        nullEmptyFileName,
        noPortFile,
        noZipFile,
        nullWorkFolder,
        notDocFile,
        exception
    }
}
