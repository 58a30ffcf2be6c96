// Pages that are only shown and hidden.
public class SettingPanel : UIBoxBase { }

public class TouShuPanel : UIBoxBase { }

public class EndlessPanel : UIBoxBase { }

public class PassSelectPanel : UIBoxBase { }

public class PausePanel : UIBoxBase { }

public class ReBornPanel : UIBoxBase { }
