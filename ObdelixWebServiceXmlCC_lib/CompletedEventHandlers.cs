namespace com.lornetro.wsvc {
	/// <remarks/>
	public delegate void runCompletedEventHandler(object sender, runCompletedEventArgs e);
	
	/// <remarks/>
	public delegate void saveCompletedEventHandler(object sender, saveCompletedEventArgs e);
	
	/// <remarks/>
	public delegate void deleteCompletedEventHandler(object sender, deleteCompletedEventArgs e);
	
	/// <remarks/>
	public delegate void readCompletedEventHandler(object sender, readCompletedEventArgs e);
	
	/// <remarks/>
	public delegate void queryCompletedEventHandler(object sender, queryCompletedEventArgs e);
	
	/// <remarks/>
	public delegate void getDescriptionCompletedEventHandler(object sender, getDescriptionCompletedEventArgs e);
	
	/// <remarks/>
	public delegate void modifyCompletedEventHandler(object sender, modifyCompletedEventArgs e);
	
	/// <remarks/>
	public delegate void actionObjectCompletedEventHandler(object sender, actionObjectCompletedEventArgs e);
	
	/// <remarks/>
	public delegate void actionObject1CompletedEventHandler(object sender, actionObject1CompletedEventArgs e);
	
	/// <remarks/>
	public delegate void deleteLinesCompletedEventHandler(object sender, deleteLinesCompletedEventArgs e);
	
	/// <remarks/>
	public delegate void insertLinesCompletedEventHandler(object sender, insertLinesCompletedEventArgs e);
	
	/// <remarks/>
	public delegate void getDataXmlSchemaCompletedEventHandler(object sender, getDataXmlSchemaCompletedEventArgs e);
}
